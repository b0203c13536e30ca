/*
 * Runs the main menu: it keeps a static instance, switches between menu panels, shows cash, gold
 * and energy from PlayerPrefs, and on the first launch writes default settings and weapon upgrade
 * levels. Start reads the saved music, sound and quality keys back into the buttons and toggles
 * and applies them; the first-launch block makes sure those keys exist. Button handlers play a
 * click through MusicController, change PlayerPrefs and pass purchases to IAPManager. The shop
 * opens over the current panel instead of through ShowPanel, and it pauses the weapon-selection
 * managers until it is closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour
{
    public static MainMenuManager Instance;

    public GameObject firstTimePanel;
    public GameObject mainMenuPanel;
    public GameObject levelSelectionPanel;
    public GameObject modeSelectionPanel;
    public GameObject quitPanel;
    public GameObject profilePanel;
    public GameObject settingPanel;
    public GameObject dailyRewardPanel;
    public GameObject shopPanel;
    public GameObject spinWheelPanel;
    public GameObject weaponSelectionPanel;
    public GameObject megaBundlePanel;
    public GameObject musicOFFButton, soundOFFButton;
    public Text cashText;
    public Text goldText;
    public Text energyText;

    public Text saveText;
    public string[] saveTexts;

    public Toggle low;
    public Toggle medium;
    public Toggle high;

    private AudioSource backgroundMusic;

    /// <summary>
    /// These are public so other scripts can read them after the free-reward buttons set them;
    /// HideInInspector keeps them out of the Inspector, and nothing in this class resets them to
    /// false.
    /// </summary>
    [HideInInspector]
    public bool freeCash;
    [HideInInspector]
    public bool freeGold;
    [HideInInspector]
    public bool freeEnergy;

    private void Awake()
    {
        // A later copy destroys its own GameObject and leaves Instance pointing at the first; the
        // copy still runs the rest of Awake past this check.
        if (Instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
        }
        // This is found by object name, so the scene needs an object called BackgroundMusic with
        // an AudioSource.
        backgroundMusic = GameObject.Find("BackgroundMusic").GetComponent<AudioSource>();
        // Random.Range with ints excludes the upper bound, so with 4 entries the index is 0 to 3.
        saveText.text = saveTexts[Random.Range(0, saveTexts.Length)];
    }

    private void Start()
    {
        UpdateText();
        // GetInt returns 0 for a missing key, so this branch runs only on a fresh install; setting
        // FIRSTTIME to 1 first keeps it from running again.
        if (PlayerPrefs.GetInt("FIRSTTIME").Equals(0))
        {
            PlayerPrefs.SetInt("FIRSTTIME", 1);
            PlayerPrefs.SetInt("MUSIC", 1);
            PlayerPrefs.SetInt("SOUND", 1);
            PlayerPrefs.SetInt("QUALITY", 0);

            // Starting loadout: M1911 is equipped and chosen for upgrade, and each listed weapon
            // gets level 1 for damage, bullets and range. Burst starts at 0 for M1911 through MK16
            // and at 1 for AS50 through MSR.
            PlayerPrefs.SetInt("M1911Equipped", 1);
            PlayerPrefs.SetString("SELECTEDWEAPONFORUPGRADE", "M1911");
            PlayerPrefs.SetInt("SELECTEDWEAPON", 1);
            PlayerPrefs.SetInt("1Equipped", 1);
            PlayerPrefs.SetInt("SHIELDCOUNT", 1);

            PlayerPrefs.SetInt("M1911DAMAGELEVEL", 1);
            PlayerPrefs.SetInt("M1911BURSTLEVEL", 0);
            PlayerPrefs.SetInt("M1911BULLETSLEVEL", 1);
            PlayerPrefs.SetInt("M1911RANGELEVEL", 1);
            PlayerPrefs.SetInt("ShotgunDAMAGELEVEL", 1);
            PlayerPrefs.SetInt("ShotgunBURSTLEVEL", 0);
            PlayerPrefs.SetInt("ShotgunBULLETSLEVEL", 1);
            PlayerPrefs.SetInt("ShotgunRANGELEVEL", 1);
            PlayerPrefs.SetInt("MP5DAMAGELEVEL", 1);
            PlayerPrefs.SetInt("MP5BURSTLEVEL", 0);
            PlayerPrefs.SetInt("MP5BULLETSLEVEL", 1);
            PlayerPrefs.SetInt("MP5RANGELEVEL", 1);
            PlayerPrefs.SetInt("AK47DAMAGELEVEL", 1);
            PlayerPrefs.SetInt("AK47BURSTLEVEL", 0);
            PlayerPrefs.SetInt("AK47BULLETSLEVEL", 1);
            PlayerPrefs.SetInt("AK47RANGELEVEL", 1);
            PlayerPrefs.SetInt("M4DAMAGELEVEL", 1);
            PlayerPrefs.SetInt("M4BURSTLEVEL", 0);
            PlayerPrefs.SetInt("M4BULLETSLEVEL", 1);
            PlayerPrefs.SetInt("M4RANGELEVEL", 1);
            PlayerPrefs.SetInt("C46DAMAGELEVEL", 1);
            PlayerPrefs.SetInt("C46BURSTLEVEL", 0);
            PlayerPrefs.SetInt("C46BULLETSLEVEL", 1);
            PlayerPrefs.SetInt("C46RANGELEVEL", 1);
            PlayerPrefs.SetInt("MK16DAMAGELEVEL", 1);
            PlayerPrefs.SetInt("MK16BURSTLEVEL", 0);
            PlayerPrefs.SetInt("MK16BULLETSLEVEL", 1);
            PlayerPrefs.SetInt("MK16RANGELEVEL", 1);
            PlayerPrefs.SetInt("AS50DAMAGELEVEL", 1);
            PlayerPrefs.SetInt("AS50BURSTLEVEL", 1);
            PlayerPrefs.SetInt("AS50BULLETSLEVEL", 1);
            PlayerPrefs.SetInt("AS50RANGELEVEL", 1);
            PlayerPrefs.SetInt("S32ADAMAGELEVEL", 1);
            PlayerPrefs.SetInt("S32ABURSTLEVEL", 1);
            PlayerPrefs.SetInt("S32ABULLETSLEVEL", 1);
            PlayerPrefs.SetInt("S32ARANGELEVEL", 1);
            PlayerPrefs.SetInt("KSR29DAMAGELEVEL", 1);
            PlayerPrefs.SetInt("KSR29BURSTLEVEL", 1);
            PlayerPrefs.SetInt("KSR29BULLETSLEVEL", 1);
            PlayerPrefs.SetInt("KSR29RANGELEVEL", 1);
            PlayerPrefs.SetInt("DragonOvDAMAGELEVEL", 1);
            PlayerPrefs.SetInt("DragonOvBURSTLEVEL", 1);
            PlayerPrefs.SetInt("DragonOvBULLETSLEVEL", 1);
            PlayerPrefs.SetInt("DragonOvRANGELEVEL", 1);
            PlayerPrefs.SetInt("MSRDAMAGELEVEL", 1);
            PlayerPrefs.SetInt("MSRBURSTLEVEL", 1);
            PlayerPrefs.SetInt("MSRBULLETSLEVEL", 1);
            PlayerPrefs.SetInt("MSRRANGELEVEL", 1);

            // Hides the other menu panels, so a new player's first screen is this panel.
            ShowPanel(firstTimePanel);
        }

        // Next on the level complete panel comes back here to pick the next level of the saved
        // mode.
        if (PlayerPrefs.GetInt("NEXTBUTTONPRESSED").Equals(1))
        {
            // The flag is cleared before the panel is shown, so a later return to the menu opens
            // normally. When this also follows the first-launch block, level selection replaces
            // the first-time panel.
            PlayerPrefs.SetInt("NEXTBUTTONPRESSED", 0);
            ShowPanel(levelSelectionPanel);
        }

        // Any value other than 1 counts as off and mutes the background music. Whether the OFF
        // button is active is what _MusicButton later reads as the current state.
        if (PlayerPrefs.GetInt("MUSIC").Equals(1))
        {
            musicOFFButton.SetActive(false);
            backgroundMusic.mute = false;
        }
        else
        {
            musicOFFButton.SetActive(true);
            backgroundMusic.mute = true;
        }
        if (PlayerPrefs.GetInt("SOUND").Equals(1))
        {
            soundOFFButton.SetActive(false);
        }
        else
        {
            soundOFFButton.SetActive(true);
        }

        // The quality level is applied before the toggles are set. Values 0 to 2 tick one toggle;
        // other values leave the toggles untouched.
        QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("QUALITY"));
        switch (PlayerPrefs.GetInt("QUALITY"))
        {
            case 0:
                low.isOn = true;
                medium.isOn = false;
                high.isOn = false;
                break;
            case 1:
                low.isOn = false;
                medium.isOn = true;
                high.isOn = false;
                break;
            case 2:
                low.isOn = false;
                medium.isOn = false;
                high.isOn = true;
                break;
        }
    }

    /// <summary>
    /// Hides eleven menu panels and then shows the target; weaponSelectionPanel is not among them
    /// and keeps whatever state it had.
    /// </summary>
    private void ShowPanel(GameObject panelToShow)
    {
        mainMenuPanel.SetActive(false);
        firstTimePanel.SetActive(false);
        settingPanel.SetActive(false);
        quitPanel.SetActive(false);
        shopPanel.SetActive(false);
        dailyRewardPanel.SetActive(false);
        spinWheelPanel.SetActive(false);
        levelSelectionPanel.SetActive(false);
        modeSelectionPanel.SetActive(false);
        profilePanel.SetActive(false);
        megaBundlePanel.SetActive(false);

        panelToShow.SetActive(true);
    }

    /// <summary>
    /// Missing keys read as 0, so a new player sees 0 until a reward or purchase writes them.
    /// </summary>
    public void UpdateText()
    {
        cashText.text = PlayerPrefs.GetInt("CASH").ToString();
        goldText.text = PlayerPrefs.GetInt("GOLD").ToString();
        energyText.text = PlayerPrefs.GetInt("ENERGY").ToString();
    }

    public void _CollectFirstTimeRewardButton()
    {
        MusicController.Instance.PlayBonusSound();

        // Each grant adds to the stored value, so 100 cash becomes 350; calling this twice grants
        // twice.
        PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 250);
        PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 30);
        PlayerPrefs.SetInt("GRENADE", PlayerPrefs.GetInt("GRENADE") + 4);
        PlayerPrefs.SetInt("HEALTHKIT", PlayerPrefs.GetInt("HEALTHKIT") + 6);
        PlayerPrefs.SetInt("ENERGY", PlayerPrefs.GetInt("ENERGY") + 50);

        UpdateText();
    }

    /// <summary>
    /// Writes the same key that PlayerProfile fills its name field from.
    /// </summary>
    public void _SetPlayerName(string name)
    {
        PlayerPrefs.SetString("PLAYERNAME", name);
    }

    public void _PlayButton()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(modeSelectionPanel);
        CallAndroidUtil.GetInstance.CallAndroid("chaping", new object[0]);
    }

    public void _RateButton()
    {
        // Builds the store page address from the running app's identifier.
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
    }

    public void _ShareButton()
    {
        SocialNetworks.ShareURL("Army Combat Adventure Shooting", "https://play.google.com/store/apps/details?id=" + Application.identifier);
    }

    public void _MoreButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
    }

    public void _SettingButton()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(settingPanel);
    }

    /// <summary>
    /// The index goes straight to QualitySettings and is saved, so Start restores it and ticks the
    /// matching toggle next time.
    /// </summary>
    public void _SetQualitySetting(int index)
    {
        MusicController.Instance.PlayButtonSound();
        QualitySettings.SetQualityLevel(index);
        PlayerPrefs.SetInt("QUALITY", index);
    }

    public void _ProfileButton()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(profilePanel);
        CallAndroidUtil.GetInstance.CallAndroid("chaping", new object[0]);
    }

    /// <summary>
    /// Uses the passed button's active state as the current setting. If it is inactive, music is
    /// on, so a press turns it off, saves 0 and mutes; otherwise the reverse happens. The parameter
    /// hides the field of the same name.
    /// </summary>
    public void _MusicButton(GameObject musicOFFButton)
    {
        MusicController.Instance.PlayButtonSound();
        if (!musicOFFButton.activeSelf)
        {
            PlayerPrefs.SetInt("MUSIC", 0);
            musicOFFButton.SetActive(true);
            backgroundMusic.mute = true;
        }
        else
        {
            PlayerPrefs.SetInt("MUSIC", 1);
            musicOFFButton.SetActive(false);
            backgroundMusic.mute = false;
        }
    }

    public void _SoundButton(GameObject soundOFFButton)
    {
        if (!soundOFFButton.activeSelf)
        {
            PlayerPrefs.SetInt("SOUND", 0);
            soundOFFButton.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetInt("SOUND", 1);
            soundOFFButton.SetActive(false);
        }
        // The click plays after SOUND is saved, and MusicController checks SOUND on every play.
        // Turning sound off therefore gives a muted click, and turning it on gives an audible one.
        MusicController.Instance.PlayButtonSound();
    }

    public void _PrivacyButton()
    {
        Application.OpenURL("https://privacy.example/privacy-policy/");
    }

    public void _QuitButton()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(quitPanel);
    }

    public void _YesButton()
    {
        Application.Quit();
    }

    public void _ShopButton()
    {
        MusicController.Instance.PlayButtonSound();
        // The shop is activated without ShowPanel, so it overlays the current screen. If weapon
        // selection is open, its shop and upgrade managers are disabled until _BackFromShopButton
        // enables them again.
        if (weaponSelectionPanel.activeInHierarchy)
        {
            weaponSelectionPanel.GetComponent<WeaponShopManager>().enabled = false;
            weaponSelectionPanel.GetComponent<WeaponUpgradeManager>().enabled = false;
        }
        shopPanel.SetActive(true);
        CallAndroidUtil.GetInstance.CallAndroid("chaping", new object[0]);
    }

    public void _DailyBonusButton()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(dailyRewardPanel);
    }

    public void _SpinWheelButton()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(spinWheelPanel);
    }

    public void _BackToMainMenu()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(mainMenuPanel);
    }

    public void _BackFromShopButton()
    {
        MusicController.Instance.PlayButtonSound();
        // Mirrors _ShopButton: the managers are re-enabled only if weapon selection is still
        // active.
        if (weaponSelectionPanel.activeInHierarchy)
        {
            weaponSelectionPanel.GetComponent<WeaponShopManager>().enabled = true;
            weaponSelectionPanel.GetComponent<WeaponUpgradeManager>().enabled = true;
        }
        shopPanel.SetActive(false);
    }

    public void _BackFromMegaBundleButton()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(mainMenuPanel);
    }

    /// <summary>
    /// The three free-reward buttons only play a click and raise their flag; this class grants
    /// nothing for them.
    /// </summary>
    public void _FreeCashButton()
    {
        MusicController.Instance.PlayButtonSound();
        freeCash = true;
    }

    public void _FreeGoldButton()
    {
        MusicController.Instance.PlayButtonSound();
        freeGold = true;
    }

    public void _FreeEnergyButton()
    {
        MusicController.Instance.PlayButtonSound();
        freeEnergy = true;
    }

    /// <summary>
    /// The four bundle buttons forward to IAPManager without playing a click.
    /// </summary>
    public void _CashBundle()
    {
        IAPManager.Instance.PurchaseCashBundle();
    }

    public void _GoldBundle()
    {
        IAPManager.Instance.PurchaseGoldBundle();
    }

    public void _EnergyBundle()
    {
        IAPManager.Instance.PurchaseEnergyBundle();
    }

    public void _MegaBundle()
    {
        IAPManager.Instance.PurchaseMegaBundle();
    }
}
