using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a PlayerPrefs file of its own, time at scale 1, and the player's scenes, and reads
/// what the stand-ins print.
/// </summary>
public abstract class GameTest : IDisposable
{
    private readonly string prefsFile = Path.GetTempFileName();
    private readonly StringWriter output = new StringWriter();
    private readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Scenes.Register();
        Host.Reset(prefsFile);
        Advertisement.result = ShowResult.Finished;
        UnityPurchasing.paysPurchases = false;
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Host.Reset(prefsFile);
        File.Delete(prefsFile);
    }

    protected string Output
    {
        get { return output.ToString(); }
    }

    /// <summary>
    /// Loads the scene at the end of one frame and runs Start in the next, as Unity does.
    /// </summary>
    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Host.RunFrame();
        Host.RunFrame();
    }

    protected static T Get<T>() where T : Component
    {
        GameObject[] holders = Host.GameObjects.Where(o => o.GetComponent<T>() != null).ToArray();
        return (holders.FirstOrDefault(o => o.activeInHierarchy) ?? holders.First()).GetComponent<T>();
    }

    protected static GameObject Find(string name)
    {
        return Host.GameObjects.First(o => o.name == name);
    }

    protected static bool Active(string name)
    {
        return Find(name).activeInHierarchy;
    }

    protected static string TextOf(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    protected static int Pref(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    protected static void SetPrefs(params (string key, int value)[] prefs)
    {
        foreach (var (key, value) in prefs)
        {
            PlayerPrefs.SetInt(key, value);
        }
    }

    /// <summary>
    /// A first start, then mode and level picked and Next pressed, as a new player would.
    /// </summary>
    protected static void OpenWeaponScreen(int mode = 1, int level = 1)
    {
        Load("MainMenu");
        Get<MainMenuManager>()._PlayButton();
        Get<ModeSelectionManager>()._ModeButton(mode);
        Get<LevelSelectionManager>()._LevelButton(level);
        Get<LevelSelectionManager>()._NextButton();
    }

    /// <summary>
    /// Start from the weapon screen with enough energy, through the loading panel into the level.
    /// </summary>
    protected static GameManager StartLevel(int mode = 1, int level = 1)
    {
        OpenWeaponScreen(mode, level);
        SetPrefs(("ENERGY", 5));
        Get<WeaponShopManager>()._StartButton();
        Host.Wait(1.5f);
        return GameManager.Instance;
    }
}
