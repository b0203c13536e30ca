/*
 * Runs a single level of play. It acts as a scene singleton that loads the selected mode scene
 * alongside itself, keeps kill, headshot and shield counts, drives the health bars and panels, and
 * pays level rewards into PlayerPrefs. Other components report through Instance: OnEnemyKilled
 * counts kills against totalEnemies and starts the completion coroutine when the target is
 * reached, while ShowLevelFail is a public coroutine that callers start themselves. The result,
 * pause and shop screens set Time.timeScale to 0, and each button that leaves them sets it back to
 * 1 before it switches panels or loads a scene. The double-reward and extra-shield buttons only
 * set a flag and request a rewarded ad.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {

    /// <summary>
    /// Set by the first instance; any later instance destroys its own GameObject and leaves this
    /// unchanged.
    /// </summary>
    public static GameManager Instance;

    public GameObject fpsPlayer;
    public GameObject uiCanvas;
    public GameObject gamePlayPanel, pausePanel, levelCompletePanel, levelFailPanel, loadingPanel,
        shopPanel;
    public Text enemyKilledText, headShotText, cashRewardText, goldRewardText, shieldCountText;
    public Image healthFillImage, shieldHalthFillImage;
    public Button doubleRewardButton;

    /// <summary>
    /// Written by other components during play. headShots is also added into the end-of-level
    /// reward.
    /// </summary>
    [HideInInspector]
    public int headShots, totalEnemies, enemyKilled;
    [HideInInspector]
    public bool isShieldOn, getTwoShields, isDoubleReward;

    /// <summary>
    /// Holds the last computed level reward so that GiveDoubleReward can double it after it has
    /// been paid.
    /// </summary>
    private int cashReward, goldReward;

    #region MonoBehaviour CALLBACKS

    private void Awake () {
        MakeSingleton();
        // For example, SELECTEDMODEINDEX 2 loads "Mode-2" alongside this scene. MakeSingleton runs
        // first, so Instance is already set when anything in the loaded scene asks for it.
        SceneManager.LoadScene("Mode-" + PlayerPrefs.GetInt("SELECTEDMODEINDEX"), LoadSceneMode.Additive);
    }
	

	private void Start ()
    {
        doubleRewardButton.interactable = true;

        shieldCountText.text = PlayerPrefs.GetInt("SHIELDCOUNT").ToString();
	}

    #endregion

    #region CUSTOM METHODS

    private void MakeSingleton()
    {
        if(Instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
        }

        
    }

    /// <summary>
    /// Turns off the HUD canvas and every overlay, then shows one. gamePlayPanel is not in the
    /// list, so it changes only when passed in, and callers that return to play must re-enable
    /// uiCanvas.
    /// </summary>
    private void ShowPanel(GameObject panelToShow)
    {
        uiCanvas.SetActive(false);
        pausePanel.SetActive(false);
        levelCompletePanel.SetActive(false);
        levelFailPanel.SetActive(false);
        loadingPanel.SetActive(false);
        shopPanel.SetActive(false);

        panelToShow.SetActive(true);
    }

    public void UpdateText()
    {
        enemyKilledText.text = enemyKilled + "/" + totalEnemies;
        headShotText.text = headShots.ToString();
        shieldCountText.text = PlayerPrefs.GetInt("SHIELDCOUNT").ToString();
    }

    /// <summary>
    /// hitPoints uses a 0–100 scale, so a value of 75 fills the bar to 0.75. UpdateShieldHealth
    /// below uses the same scale.
    /// </summary>
    public void UpdatePlayerHealth(float hitPoints)
    {
        healthFillImage.fillAmount = hitPoints/100f;
    }

    public void UpdateShieldHealth(float hitPoints)
    {
        shieldHalthFillImage.fillAmount = hitPoints / 100f;
    }

    /// <summary>
    /// Each kill also increases the lifetime KILLS counter. Completion starts once the count
    /// reaches totalEnemies, which LevelLoadingManager sets for the current level.
    /// </summary>
    public void OnEnemyKilled()
    {
        enemyKilled++;
        UpdateText();
        PlayerPrefs.SetInt("KILLS", PlayerPrefs.GetInt("KILLS") + 1);
        if (enemyKilled >= totalEnemies)
        {
            StartCoroutine(ShowLevelComplete());
        }
    }

    private IEnumerator ShowLevelComplete()
    {
        // Sets the base reward for level indices 1 to 30. Any other index leaves both fields as
        // they were.
        switch (PlayerPrefs.GetInt("SELECTEDLEVELINDEX"))
        {
            case 1:
                cashReward = 150;
                goldReward = 5;
                break;

            case 2:
                cashReward = 170;
                goldReward = 7;
                break;

            case 3:
                cashReward = 150;
                goldReward = 10;
                break;

            case 4:
                cashReward = 170;
                goldReward = 12;
                break;

            case 5:
                cashReward = 200;
                goldReward = 14;
                break;

            case 6:
                cashReward = 210;
                goldReward = 16;
                break;

            case 7:
                cashReward = 220;
                goldReward = 18;
                break;

            case 8:
                cashReward = 230;
                goldReward = 20;
                break;

            case 9:
                cashReward = 240;
                goldReward = 21;
                break;

            case 10:
                cashReward = 250;
                goldReward = 22;
                break;

            case 11:
                cashReward = 260;
                goldReward = 24;
                break;

            case 12:
                cashReward = 270;
                goldReward = 26;
                break;

            case 13:
                cashReward = 280;
                goldReward = 28;
                break;

            case 14:
                cashReward = 290;
                goldReward = 30;
                break;

            case 15:
                cashReward = 300;
                goldReward = 32;
                break;

            case 16:
                cashReward = 310;
                goldReward = 34;
                break;

            case 17:
                cashReward = 320;
                goldReward = 36;
                break;

            case 18:
                cashReward = 330;
                goldReward = 38;
                break;

            case 19:
                cashReward = 340;
                goldReward = 40;
                break;

            case 20:
                cashReward = 350;
                goldReward = 42;
                break;

            case 21:
                cashReward = 360;
                goldReward = 44;
                break;

            case 22:
                cashReward = 370;
                goldReward = 46;
                break;

            case 23:
                cashReward = 380;
                goldReward = 48;
                break;

            case 24:
                cashReward = 390;
                goldReward = 50;
                break;

            case 25:
                cashReward = 400;
                goldReward = 52;
                break;

            case 26:
                cashReward = 410;
                goldReward = 54;
                break;

            case 27:
                cashReward = 420;
                goldReward = 56;
                break;

            case 28:
                cashReward = 430;
                goldReward = 58;
                break;

            case 29:
                cashReward = 450;
                goldReward = 60;
                break;

            case 30:
                cashReward = 500;
                goldReward = 70;
                break;
        }

        // Example: level 5 with 3 headshots gives 200 + 3×25 = 275 cash and 14 + 3×2 = 20 gold.
        cashReward += headShots * 25;
        goldReward += headShots * 2;

        PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + cashReward);
        PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + goldReward);

        cashRewardText.text = string.Empty + cashReward;
        goldRewardText.text = string.Empty + goldReward;

        // Unlocks the next level by index: finishing level 10 writes LEVEL-11, and the check below
        // then also opens MODE-2.
        PlayerPrefs.SetInt("LEVEL-" + (PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + 1), 1);

        // This reads the stored flag, so once LEVEL-11 is set, every later completion writes
        // MODE-2 again.
        if (PlayerPrefs.GetInt("LEVEL-11").Equals(1))
        {
            PlayerPrefs.SetInt("MODE-2", 1);
        }

        if (PlayerPrefs.GetInt("LEVEL-21").Equals(1))
        {
            PlayerPrefs.SetInt("MODE-3", 1);
        }

        // The rewards are already paid before this wait. The wait runs on scaled time, which is
        // still 1 here because the pause comes after the panel is shown.
        yield return new WaitForSeconds(2f);
        PlayerPrefs.SetInt("TOTALHEADSHOTS", PlayerPrefs.GetInt("TOTALHEADSHOTS") + headShots);
        ShowPanel(levelCompletePanel);
        CallAndroidUtil.GetInstance.CallAndroid("chaping");

        Time.timeScale = 0;
        Debug.Log("游戏成功");
    }

    /// <summary>
    /// Doubling always produces an even number, so the halves below are exact. For example, 275
    /// becomes 550 and the extra 275 is paid.
    /// </summary>
    public void GiveDoubleReward()
    {
        cashReward *= 2;
        goldReward *= 2;

        // The base reward is already paid, so only the added half is paid here.
        PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + cashReward / 2);
        PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + goldReward / 2);

        cashRewardText.text = string.Empty + cashReward;
        goldRewardText.text = string.Empty + goldReward;
        doubleRewardButton.interactable = false;
    }

    /// <summary>
    /// Callers must start this with StartCoroutine. Death and lifetime headshot counters are
    /// updated before the fail panel pauses the game.
    /// </summary>
    public IEnumerator ShowLevelFail()
    {
        yield return new WaitForSeconds(0.5f);
        PlayerPrefs.SetInt("PLAYERDEATH", PlayerPrefs.GetInt("PLAYERDEATH") + 1);
        PlayerPrefs.SetInt("TOTALHEADSHOTS", PlayerPrefs.GetInt("TOTALHEADSHOTS") + headShots);
        ShowPanel(levelFailPanel);
        CallAndroidUtil.GetInstance.CallAndroid("chaping");
        Debug.Log("游戏失败");
        Time.timeScale = 0;
    }

    /// <summary>
    /// The single-mode load replaces both this scene and the additively loaded mode scene. Unity
    /// reports progress only up to 0.9 until the load completes, so dividing by 0.9 maps it onto
    /// 0–1.
    /// </summary>
    private IEnumerator ShowLoading(string sceneName)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneName);
        ShowPanel(loadingPanel);

        while (!operation.isDone)
        {
            float progress = Mathf.Clamp01(operation.progress / 0.9f);
            yield return null;
        }
    }

    #region UI_BUTTONS_METHODS

    public void _PauseButton()
    {
        ShowPanel(pausePanel);
        CallAndroidUtil.GetInstance.CallAndroid("chaping");

        Time.timeScale = 0;
    }

    /// <summary>
    /// uiCanvas is turned back on here because ShowPanel always hides it.
    /// </summary>
    public void _ResumeButton()
    {
        Time.timeScale = 1;
        ShowPanel(gamePlayPanel);
        uiCanvas.SetActive(true);
    }

    /// <summary>
    /// Time.timeScale is global and stays set across scene loads, so it is reset before loading or
    /// the new scene would start frozen.
    /// </summary>
    public void _RestartButton()
    {
        Time.timeScale = 1;
        StartCoroutine(ShowLoading("Game"));
    }

    public void _MainMenuButton()
    {
        Time.timeScale = 1;
        StartCoroutine(ShowLoading("MainMenu"));
    }

    /// <summary>
    /// Goes to the main menu like _MainMenuButton, but first sets NEXTBUTTONPRESSED so the menu can
    /// tell the two exits apart.
    /// </summary>
    public void _NextButton()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("NEXTBUTTONPRESSED", 1);
        StartCoroutine(ShowLoading("MainMenu"));
    }

    /// <summary>
    /// Works only while no shield is active and at least one is in stock. It uses one stored shield
    /// and refills the FPSPlayer's shieldPoints and the bar to full. isShieldOn is not cleared
    /// here.
    /// </summary>
    public void _ShieldButton()
    {
        if(!isShieldOn && PlayerPrefs.GetInt("SHIELDCOUNT") > 0)
        {
            isShieldOn = true;
            fpsPlayer.GetComponent<FPSPlayer>().shieldPoints = 100;
            shieldHalthFillImage.fillAmount = 1;

            PlayerPrefs.SetInt("SHIELDCOUNT", PlayerPrefs.GetInt("SHIELDCOUNT") - 1);
            shieldCountText.text = PlayerPrefs.GetInt("SHIELDCOUNT").ToString();
        }
    }

    /// <summary>
    /// Pauses the game while the shop is open; _BackButton resumes play and restores the HUD.
    /// </summary>
    public void _PlusButton()
    {
        ShowPanel(shopPanel);

        Time.timeScale = 0;
    }

    public void _BackButton()
    {
        Time.timeScale = 1;
        ShowPanel(gamePlayPanel);
        uiCanvas.SetActive(true);
        CallAndroidUtil.GetInstance.CallAndroid("chaping");
    }

    /// <summary>
    /// This only sets the flag and requests the ad; the extra reward itself is paid through
    /// GiveDoubleReward.
    /// </summary>
    public void _DoubleRewardButton()
    {
        isDoubleReward = true;
        UnityAdsManager.Instance.ShowUnityRewardedVideoAd();
    }

    public void _WatchVideoButton()
    {
        getTwoShields = true;
        UnityAdsManager.Instance.ShowUnityRewardedVideoAd();
    }

    public void _TenShields()
    {
        IAPManager.Instance.PurchaseTenShields();
    }

    public void _MegaBundle()
    {
        IAPManager.Instance.PurchaseMegaBundle();
    }

    #endregion

    #endregion
}
