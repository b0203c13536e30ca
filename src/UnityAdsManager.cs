using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows rewarded videos and pays what the flags set by GameManager and MainMenuManager ask for,
/// kept across scene loads.
/// </summary>
public class UnityAdsManager : MonoBehaviour
{
    public static UnityAdsManager Instance;

    private void Awake()
    {
        if (Instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
            // Only the first instance survives scene changes; copies in later scenes destroy
            // themselves.
            DontDestroyOnLoad(gameObject);
        }
    }

    public void ShowUnityRewardedVideoAd()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
    }

    /// <summary>
    /// Only a video watched to the end pays. Every flag is cleared once read, so a skipped or
    /// failed video gives nothing and the next one starts clean.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        bool watched = result == ShowResult.Finished;

        if (GameManager.Instance != null)
        {
            if (watched && GameManager.Instance.isDoubleReward)
            {
                GameManager.Instance.GiveDoubleReward();
            }
            if (watched && GameManager.Instance.getTwoShields)
            {
                PlayerPrefs.SetInt("SHIELDCOUNT", PlayerPrefs.GetInt("SHIELDCOUNT") + 2);
                GameManager.Instance.UpdateText();
            }
            GameManager.Instance.isDoubleReward = false;
            GameManager.Instance.getTwoShields = false;
        }

        if (MainMenuManager.Instance != null)
        {
            if (watched && MainMenuManager.Instance.freeCash)
            {
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 200);
            }
            if (watched && MainMenuManager.Instance.freeGold)
            {
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 10);
            }
            if (watched && MainMenuManager.Instance.freeEnergy)
            {
                PlayerPrefs.SetInt("ENERGY", PlayerPrefs.GetInt("ENERGY") + 10);
            }
            MainMenuManager.Instance.freeCash = false;
            MainMenuManager.Instance.freeGold = false;
            MainMenuManager.Instance.freeEnergy = false;
            MainMenuManager.Instance.UpdateText();
        }

        if (!watched)
        {
            Debug.Log("Rewarded video " + result + ", no reward.");
        }
    }
}
