/*
 * Builds each scene from code. Register gives Host a builder delegate for each scene name, and
 * each builder creates the scene's objects, adds components and wires their public fields to the
 * objects it just made. Make parents each object and leaves it inactive unless asked otherwise, so
 * panels start hidden while labels and buttons start active. MainMenu and Game build their
 * managers and UI trees. The three Mode scenes share BuildMode, which lays out the ten levels of
 * its mode, each with a placed StartingPoint.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code as the editor would lay them out, with every field filled as
/// the inspector would. Each object is named after the field that holds it; objects start inactive
/// unless they are always on screen.
/// </summary>
public static class Scenes
{
    // In the order of WeaponShopManager's weapons array.
    public static readonly string[] WeaponNames = { "M1911", "MP5", "AK47", "Shotgun", "M4", "C46", "MK16", "AS50", "S32A", "KSR29", "DragonOv", "MSR" };

    /// <summary>
    /// Each Mode lambda captures its own constant, so "Mode-2" builds levels 11 to 20.
    /// </summary>
    public static void Register()
    {
        Host.RegisterScene("MainMenu", BuildMainMenu);
        Host.RegisterScene("Game", BuildGame);
        Host.RegisterScene("Mode-1", () => BuildMode(1));
        Host.RegisterScene("Mode-2", () => BuildMode(2));
        Host.RegisterScene("Mode-3", () => BuildMode(3));
    }

    /// <summary>
    /// With a null parent the object is a scene root, the kind Program's show command starts from;
    /// active defaults to false, so only objects asked for as active start visible.
    /// </summary>
    private static GameObject Make(string name, GameObject parent, bool active = false)
    {
        GameObject gameObject = new GameObject(name);
        if (parent != null)
        {
            gameObject.transform.SetParent(parent.transform);
        }
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// Labels are always created active; whether they are seen depends on their parent.
    /// </summary>
    private static Text MakeText(string name, GameObject parent)
    {
        return Make(name, parent, true).AddComponent<Text>();
    }

    /// <summary>
    /// Builds a button with a "LockImage" child that is active only while locked: Level1 is built
    /// with locked false, so its LockImage starts inactive.
    /// </summary>
    private static GameObject MakeLocked(string name, GameObject parent, bool locked = true)
    {
        GameObject button = Make(name, parent, true);
        Make("LockImage", button, locked);
        return button;
    }

    private static void BuildMainMenu()
    {
        Make("BackgroundMusic", null, true).AddComponent<AudioSource>();
        GameObject musicObject = Make("MusicController", null, true);
        musicObject.AddComponent<AudioSource>();
        MusicController music = musicObject.AddComponent<MusicController>();
        music.buttonAudioClip = new AudioClip("ButtonAudioClip");
        music.bonusAudioClip = new AudioClip("BonusAudioClip");
        music.powerUpAudioClip = new AudioClip("PowerUpAudioClip");
        music.headShotClip = new AudioClip("HeadShotClip");
        // UnityAdsManager and IAPManager keep themselves across loads in their Awake and destroy
        // later copies, so building MainMenu again leaves the first ones in charge.
        Make("UnityAdsManager", null, true).AddComponent<UnityAdsManager>();
        Make("IAPManager", null, true).AddComponent<IAPManager>();

        // Of the panels below, only MainMenuPanel starts active.
        GameObject root = Make("MainMenuManager", null, true);
        MainMenuManager menu = root.AddComponent<MainMenuManager>();
        menu.cashText = MakeText("CashText", root);
        menu.goldText = MakeText("GoldText", root);
        menu.energyText = MakeText("EnergyText", root);
        menu.saveText = MakeText("SaveText", root);
        menu.saveTexts = new[] { "Your progress is saved on this device.", "Weapons and upgrades are saved as you buy them.", "Every finished level is saved." };
        menu.firstTimePanel = Make("FirstTimePanel", root);
        menu.mainMenuPanel = Make("MainMenuPanel", root, true);
        menu.levelSelectionPanel = Make("LevelSelectionPanel", root);
        menu.modeSelectionPanel = Make("ModeSelectionPanel", root);
        menu.quitPanel = Make("QuitPanel", root);
        menu.profilePanel = Make("ProfilePanel", root);
        menu.settingPanel = Make("SettingPanel", root);
        menu.dailyRewardPanel = Make("DailyRewardPanel", root);
        menu.shopPanel = Make("ShopPanel", root);
        menu.spinWheelPanel = Make("SpinWheelPanel", root);
        menu.weaponSelectionPanel = Make("WeaponSelectionPanel", root);
        menu.megaBundlePanel = Make("MegaBundlePanel", root);
        menu.musicOFFButton = Make("MusicOFFButton", menu.settingPanel);
        menu.soundOFFButton = Make("SoundOFFButton", menu.settingPanel);
        // The three quality toggles are active children of the inactive SettingPanel, so the
        // toggle command can find them by name before the panel opens.
        menu.low = Make("Low", menu.settingPanel, true).AddComponent<Toggle>();
        menu.medium = Make("Medium", menu.settingPanel, true).AddComponent<Toggle>();
        menu.high = Make("High", menu.settingPanel, true).AddComponent<Toggle>();
        // No MainMenuManager field holds LoadingPanel; it reaches WeaponShopManager through
        // BuildWeaponSelection.
        GameObject loadingPanel = Make("LoadingPanel", root);
        loadingPanel.AddComponent<LoadingManager>();

        // These builders read the panel fields assigned above, so they must run after them.
        BuildDailyReward(menu.dailyRewardPanel);
        BuildModeSelection(menu);
        BuildLevelSelection(menu);
        BuildWeaponSelection(menu, loadingPanel);

        PlayerProfile profile = menu.profilePanel.AddComponent<PlayerProfile>();
        // PlayerProfile's name field takes an InputField, so it is the script's own field and not
        // the object's name, which stays "ProfilePanel".
        profile.name = Make("Name", menu.profilePanel, true).AddComponent<InputField>();
        profile.kills = MakeText("Kills", menu.profilePanel);
        profile.playerDeath = MakeText("PlayerDeath", menu.profilePanel);
        profile.headShots = MakeText("HeadShots", menu.profilePanel);
        profile.gunsBought = MakeText("GunsBought", menu.profilePanel);
        profile.itemsBought = MakeText("ItemsBought", menu.profilePanel);
    }

    private static void BuildDailyReward(GameObject panel)
    {
        DailyRewardManager daily = panel.AddComponent<DailyRewardManager>();
        // Six received markers and six receive buttons, all created inactive.
        daily.day01Received = Make("Day01Received", panel);
        daily.day02Received = Make("Day02Received", panel);
        daily.day03Received = Make("Day03Received", panel);
        daily.day04Received = Make("Day04Received", panel);
        daily.day05Received = Make("Day05Received", panel);
        daily.day06Received = Make("Day06Received", panel);
        daily.day01ReceiveButton = Make("Day01ReceiveButton", panel);
        daily.day02ReceiveButton = Make("Day02ReceiveButton", panel);
        daily.day03ReceiveButton = Make("Day03ReceiveButton", panel);
        daily.day04ReceiveButton = Make("Day04ReceiveButton", panel);
        daily.day05ReceiveButton = Make("Day05ReceiveButton", panel);
        daily.day06ReceiveButton = Make("Day06ReceiveButton", panel);
    }

    private static void BuildModeSelection(MainMenuManager menu)
    {
        ModeSelectionManager modes = menu.modeSelectionPanel.AddComponent<ModeSelectionManager>();
        modes.modeSelectionPanel = menu.modeSelectionPanel;
        modes.levelSelectionPanel = menu.levelSelectionPanel;
        // Every mode button, Mode1 included, is built with its lock showing.
        modes.modes = new GameObject[3];
        for (int i = 0; i < modes.modes.Length; i++)
        {
            modes.modes[i] = MakeLocked("Mode" + (i + 1), menu.modeSelectionPanel);
        }
    }

    private static void BuildLevelSelection(MainMenuManager menu)
    {
        GameObject panel = menu.levelSelectionPanel;
        LevelSelectionManager levels = panel.AddComponent<LevelSelectionManager>();
        levels.modeSelectionPanel = menu.modeSelectionPanel;
        levels.levelSelectionPanel = panel;
        levels.weaponSelectionPanel = menu.weaponSelectionPanel;
        levels.level1_10Panel = Make("Level1_10Panel", panel);
        levels.level11_20Panel = Make("Level11_20Panel", panel);
        levels.level21_30Panel = Make("Level21_30Panel", panel);
        // i / 10 picks the panel: Level1 to Level10 go to Level1_10Panel, index 15 makes Level16
        // in Level11_20Panel, and index 29 makes Level30 in Level21_30Panel.
        GameObject[] tenLevelPanels = { levels.level1_10Panel, levels.level11_20Panel, levels.level21_30Panel };
        levels.levels = new GameObject[30];
        for (int i = 0; i < levels.levels.Length; i++)
        {
            // Level 1 is always open, so its button shows no lock.
            levels.levels[i] = MakeLocked("Level" + (i + 1), tenLevelPanels[i / 10], i > 0);
        }
        levels.nextButton = Make("NextButton", panel);
        levels.missionInfoText = Make("MissionInfoText", panel);
        // Text is added before TextTyper, which requires a Text and fetches it in OnEnable; an
        // empty message makes it type nothing.
        levels.missionInfoText.AddComponent<Text>();
        levels.textTyper = levels.missionInfoText.AddComponent<TextTyper>();
        levels.textTyper.message = string.Empty;
    }

    private static void BuildWeaponSelection(MainMenuManager menu, GameObject loadingPanel)
    {
        GameObject panel = menu.weaponSelectionPanel;
        WeaponShopManager shop = panel.AddComponent<WeaponShopManager>();
        // The shop and upgrade managers live on the same panel object.
        WeaponUpgradeManager upgrade = panel.AddComponent<WeaponUpgradeManager>();
        shop.levelSelectionPanel = menu.levelSelectionPanel;
        shop.weaponSelectionPanel = panel;
        shop.loadingPanel = loadingPanel;
        shop.weaponNameText = MakeText("WeaponNameText", panel);
        shop.energyAnim = Make("EnergyAnim", panel);

        // The upgrade screen shows and hides the models as one group; the shop picks one inside it.
        GameObject models = Make("Weapons", panel);
        upgrade.weapons = new[] { models };
        shop.weapons = new GameObject[WeaponNames.Length];
        shop.equipToggle = new GameObject[WeaponNames.Length];
        // There is one buy button fewer than weapons: weapon i uses buyButton[i - 1], so MP5 (i 1)
        // gets buyButton[0] and MSR (i 11) gets buyButton[10].
        shop.buyButton = new GameObject[WeaponNames.Length - 1];
        for (int i = 0; i < WeaponNames.Length; i++)
        {
            shop.weapons[i] = Make(WeaponNames[i], models);
            // M1911 is owned from the start and has no buy button, so its toggle is always shown.
            shop.equipToggle[i] = Make("EquipToggle" + WeaponNames[i], panel, i == 0);
            // Every weapon, M1911 included, gets a Toggle on its EquipToggle object, which the
            // toggle command can flip by that name.
            shop.equipToggle[i].AddComponent<Toggle>();
            if (i > 0)
            {
                shop.buyButton[i - 1] = Make("BuyButton" + WeaponNames[i], panel);
            }
        }

        GameObject stats = Make("UpgradedPanel1", panel);
        GameObject price = Make("UpgradedPanel2", panel);
        // Index 0 is the stats panel and index 1 the price panel.
        shop.upgradedPanels = new[] { stats, price };
        upgrade.damageText = MakeText("DamageText", stats);
        upgrade.burstText = MakeText("BurstText", stats);
        upgrade.bulletText = MakeText("BulletText", stats);
        upgrade.rangeText = MakeText("RangeText", stats);
        // The selected markers follow the order of the texts: damage, burst, bullet, range.
        upgrade.selectedButtons = new[] { Make("SelectedButtonDamage", stats), Make("SelectedButtonBurst", stats), Make("SelectedButtonBullet", stats), Make("SelectedButtonRange", stats) };
        upgrade.priceText = MakeText("PriceText", price);
        upgrade.cashImage = Make("CashImage", price);
        upgrade.goldImage = Make("GoldImage", price);
        upgrade.upgradeButton = Make("UpgradeButton", price);
        upgrade.upgradedButton = Make("UpgradedButton", price);
        upgrade.burstParticleEffect = Make("BurstParticleEffect", panel);
    }

    private static void BuildGame()
    {
        // The player object is a root that holds FPSPlayer, which makes show print its position.
        GameObject player = Make("FPSPlayer", null, true);
        player.AddComponent<FPSPlayer>();

        GameObject root = Make("GameManager", null, true);
        GameManager game = root.AddComponent<GameManager>();
        // GameManager gets the player's GameObject, not its FPSPlayer component.
        game.fpsPlayer = player;
        game.uiCanvas = Make("UICanvas", root, true);
        game.gamePlayPanel = Make("GamePlayPanel", game.uiCanvas, true);
        game.enemyKilledText = MakeText("EnemyKilledText", game.gamePlayPanel);
        game.headShotText = MakeText("HeadShotText", game.gamePlayPanel);
        game.shieldCountText = MakeText("ShieldCountText", game.gamePlayPanel);
        game.healthFillImage = Make("HealthFillImage", game.gamePlayPanel, true).AddComponent<Image>();
        game.shieldHalthFillImage = Make("ShieldHalthFillImage", game.gamePlayPanel, true).AddComponent<Image>();
        // The shield bar starts empty at 0; the health bar keeps the fillAmount that a new Image
        // has.
        game.shieldHalthFillImage.fillAmount = 0;

        GameObject innerMap = Make("InnerMap", game.uiCanvas, true);
        // Only InnerMap's RectTransform gets a size, 200 by 100; MapArrow and MarkerGroup keep the
        // default. Each RectTransform is added before the script that sits with it.
        innerMap.AddComponent<RectTransform>().sizeDelta = new Vector2(200, 100);
        innerMap.AddComponent<Image>();
        innerMap.AddComponent<InnerMap>();
        GameObject mapArrow = Make("MapArrow", game.uiCanvas, true);
        mapArrow.AddComponent<RectTransform>();
        mapArrow.AddComponent<MapArrow>();
        GameObject markerGroup = Make("MarkerGroup", game.uiCanvas, true);
        markerGroup.AddComponent<RectTransform>();
        markerGroup.AddComponent<MarkerGroup>();

        // The pause, result, loading and shop panels start hidden.
        game.pausePanel = Make("PausePanel", root);
        game.levelCompletePanel = Make("LevelCompletePanel", root);
        game.levelFailPanel = Make("LevelFailPanel", root);
        game.loadingPanel = Make("LoadingPanel", root);
        game.shopPanel = Make("ShopPanel", root);
        game.cashRewardText = MakeText("CashRewardText", game.levelCompletePanel);
        game.goldRewardText = MakeText("GoldRewardText", game.levelCompletePanel);
        // The button is active inside the inactive LevelCompletePanel, so show lists it only once
        // that panel is active.
        game.doubleRewardButton = Make("DoubleRewardButton", game.levelCompletePanel, true).AddComponent<Button>();
    }

    private static void BuildMode(int mode)
    {
        // The loader is a root, and the ten level objects are its inactive children.
        LevelLoadingManager loader = Make("LevelLoadingManager", null, true).AddComponent<LevelLoadingManager>();
        loader.levels = new GameObject[10];
        for (int i = 0; i < loader.levels.Length; i++)
        {
            // Level numbers run on across modes: mode 2 with i 0 gives Level11, and mode 3 with i
            // 9 gives Level30, matching the menu's thirty level buttons.
            int level = (mode - 1) * 10 + i + 1;
            loader.levels[i] = Make("Level" + level, loader.gameObject);
            // StartingPoint is active under an inactive level and placed at (10, 0, 5) times the
            // level number, so Level11 gets (110, 0, 55).
            Make("StartingPoint", loader.levels[i], true).transform.position = new Vector3(10 * level, 0, 5 * level);
        }
    }
}
