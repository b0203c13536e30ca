/*
 * Runs the menu side of the game end to end: main menu, daily reward, mode and level selection,
 * the weapon shop, ads and purchases. Each test loads MainMenu, calls button handlers and reads
 * back PlayerPrefs, active objects and label text. Advertisement.result decides whether a video
 * counts as watched, and UnityPurchasing.paysPurchases decides whether a purchase is paid. Several
 * tests reload the scene to check what it restores from the saved prefs.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : GameTest
{
    [Fact]
    public void FirstStartWritesDefaultsAndShowsTheFirstTimePanelOnce()
    {
        // An empty prefs file is a first start: defaults are written, and the first-time panel
        // replaces the main menu.
        Load("MainMenu");
        Assert.Equal(1, Pref("SHIELDCOUNT"));
        Assert.Equal(1, Pref("M1911Equipped"));
        Assert.Equal("M1911", PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE"));
        Assert.Equal(1, Pref("C46DAMAGELEVEL"));
        Assert.Equal(0, Pref("M4BURSTLEVEL"));
        Assert.Equal(1, Pref("MSRBURSTLEVEL"));
        Assert.True(Active("FirstTimePanel"));
        Assert.False(Active("MainMenuPanel"));

        // A changed default survives the second load, and the first-time panel stays hidden.
        SetPrefs(("C46DAMAGELEVEL", 3));
        Load("MainMenu");
        Assert.False(Active("FirstTimePanel"));
        Assert.True(Active("MainMenuPanel"));
        Assert.Equal(3, Pref("C46DAMAGELEVEL"));
    }

    [Fact]
    public void FirstTimeRewardIsAddedAndShown()
    {
        Load("MainMenu");
        // The reward writes 250 cash, 30 gold, 4 grenades, 6 health kits and 50 energy, and it
        // refreshes the currency labels.
        Get<MainMenuManager>()._CollectFirstTimeRewardButton();
        Assert.Equal((250, 30, 4, 6, 50), (Pref("CASH"), Pref("GOLD"), Pref("GRENADE"), Pref("HEALTHKIT"), Pref("ENERGY")));
        Assert.Equal(("250", "30", "50"), (TextOf("CashText"), TextOf("GoldText"), TextOf("EnergyText")));
    }

    [Fact]
    public void ProfileShowsTheNameAndStats()
    {
        Load("MainMenu");
        Get<MainMenuManager>()._SetPlayerName("Ann");
        SetPrefs(("KILLS", 7), ("PLAYERDEATH", 2), ("TOTALHEADSHOTS", 3), ("GUNSBOUGHT", 1), ("ITEMSBOUGHT", 4));
        Get<MainMenuManager>()._ProfileButton();
        Assert.True(Active("ProfilePanel"));
        Assert.Equal("Ann", Find("Name").GetComponent<InputField>().text);
        Assert.Equal(("7", "2", "3", "1", "4"), (TextOf("Kills"), TextOf("PlayerDeath"), TextOf("HeadShots"), TextOf("GunsBought"), TextOf("ItemsBought")));
    }

    [Fact]
    public void MusicSoundAndQualityAreSavedAndRestored()
    {
        Load("MainMenu");
        MainMenuManager menu = Get<MainMenuManager>();
        // The OFF button objects are passed in. Pressing each once writes 0 and mutes the music.
        menu._MusicButton(menu.musicOFFButton);
        menu._SoundButton(menu.soundOFFButton);
        menu._SetQualitySetting(2);
        Assert.Equal((0, 0, 2), (Pref("MUSIC"), Pref("SOUND"), Pref("QUALITY")));
        Assert.True(Find("BackgroundMusic").GetComponent<AudioSource>().mute);
        Assert.Equal(2, QualitySettings.GetQualityLevel());

        // Quality is reset by hand before the reload, so getting 2 back shows it is restored from
        // QUALITY, along with the mute state, the OFF buttons and the high toggle.
        QualitySettings.SetQualityLevel(0);
        Load("MainMenu");
        menu = Get<MainMenuManager>();
        Assert.True(Find("BackgroundMusic").GetComponent<AudioSource>().mute);
        Assert.True(menu.musicOFFButton.activeSelf && menu.soundOFFButton.activeSelf);
        Assert.True(menu.high.isOn && !menu.low.isOn && !menu.medium.isOn);
        Assert.Equal(2, QualitySettings.GetQualityLevel());

        // The same buttons turn both settings on again: prefs 1, music unmuted, OFF buttons
        // hidden.
        menu._MusicButton(menu.musicOFFButton);
        menu._SoundButton(menu.soundOFFButton);
        Assert.Equal((1, 1), (Pref("MUSIC"), Pref("SOUND")));
        Assert.False(Find("BackgroundMusic").GetComponent<AudioSource>().mute);
        Assert.False(menu.musicOFFButton.activeSelf || menu.soundOFFButton.activeSelf);
    }

    [Fact]
    public void DailyRewardPaysDayOneUnlocksDayTwoAfterAFullDayAndStartsOverAfterDaySix()
    {
        Load("MainMenu");
        // Day states as checked here: 0 locked, 1 claimable, -1 claimed. NEXTDAY holds the next
        // day to unlock.
        Get<MainMenuManager>()._DailyBonusButton();
        Assert.True(Active("Day01ReceiveButton"));
        Get<DailyRewardManager>()._ReceiveDailyRewardButton();
        Assert.Equal((200, -1, 2), (Pref("CASH"), Pref("DAY01"), Pref("NEXTDAY")));
        Assert.True(Active("Day01Received"));
        Assert.Equal("200", TextOf("CashText"));

        // PLAYDATE is written in the current culture's format. Twenty-three hours is short of a
        // day and leaves day two locked; 25 hours unlocks it.
        PlayerPrefs.SetString("PLAYDATE", Convert.ToString(DateTime.Now.AddHours(-23)));
        Load("MainMenu");
        Get<MainMenuManager>()._DailyBonusButton();
        Assert.Equal(0, Pref("DAY02"));

        PlayerPrefs.SetString("PLAYDATE", Convert.ToString(DateTime.Now.AddHours(-25)));
        Load("MainMenu");
        Get<MainMenuManager>()._DailyBonusButton();
        Assert.Equal(1, Pref("DAY02"));
        Assert.True(Active("Day02ReceiveButton"));

        // With days 2 to 5 claimed, the sixth claim pays 1000 gold, sets days 1, 3 and 6 back to 0
        // and NEXTDAY back to 1.
        SetPrefs(("DAY02", -1), ("DAY03", -1), ("DAY04", -1), ("DAY05", -1), ("DAY06", 1));
        Get<DailyRewardManager>()._ReceiveDailyRewardButton();
        Assert.Equal(1000, Pref("GOLD"));
        Assert.Equal((0, 0, 0, 1), (Pref("DAY01"), Pref("DAY03"), Pref("DAY06"), Pref("NEXTDAY")));
        Assert.False(Active("Day06ReceiveButton"));
    }

    [Fact]
    public void ModeAndLevelSelectionFollowTheLocksAndTypeTheBriefing()
    {
        Load("MainMenu");
        // At first, mode 2 and level 2 show locks, and Next stays hidden until a level is picked.
        Get<MainMenuManager>()._PlayButton();
        Assert.False(Find("Mode1").transform.Find("LockImage").gameObject.activeSelf);
        Assert.True(Find("Mode2").transform.Find("LockImage").gameObject.activeSelf);
        Get<ModeSelectionManager>()._ModeButton(1);
        Assert.Equal(1, Pref("SELECTEDMODEINDEX"));
        Assert.True(Active("Level1_10Panel") && !Active("Level11_20Panel") && !Active("ModeSelectionPanel"));
        Assert.True(Find("Level2").transform.Find("LockImage").gameObject.activeSelf);
        Assert.False(Active("NextButton"));

        // Going back redraws the locks from the LEVEL-n and MODE-n prefs set here.
        SetPrefs(("LEVEL-2", 1), ("LEVEL-11", 1), ("MODE-2", 1));
        Get<LevelSelectionManager>()._BackToModeSelectionButton();
        Assert.False(Find("Mode2").transform.Find("LockImage").gameObject.activeSelf);
        Assert.True(Find("Mode3").transform.Find("LockImage").gameObject.activeSelf);
        Get<ModeSelectionManager>()._ModeButton(2);
        Assert.True(Active("Level11_20Panel") && !Active("Level1_10Panel"));
        Assert.False(Find("Level2").transform.Find("LockImage").gameObject.activeSelf);
        Assert.False(Find("Level11").transform.Find("LockImage").gameObject.activeSelf);
        Assert.True(Find("Level12").transform.Find("LockImage").gameObject.activeSelf);

        // The briefing shows one character after a frame and the whole text within a second.
        Get<LevelSelectionManager>()._LevelButton(13);
        Assert.Equal(13, Pref("SELECTEDLEVELINDEX"));
        Assert.True(Active("NextButton"));
        Host.RunFrame();
        Assert.Equal("1", TextOf("MissionInfoText"));
        Host.Wait(1);
        Assert.Equal("10 敌人正向你靠近，要小心.", TextOf("MissionInfoText"));

        // Another pick starts over, and no earlier run keeps writing; level 15's briefing counts
        // 14 enemies.
        Get<LevelSelectionManager>()._LevelButton(14);
        Host.RunFrame();
        Get<LevelSelectionManager>()._LevelButton(15);
        Host.Wait(1);
        Assert.Equal("14 敌人正向你靠近，要小心.", TextOf("MissionInfoText"));
    }

    [Fact]
    public void BuyingAWeaponForCashAndForGoldCountsIt()
    {
        // The two buys together use up exactly 1000 cash and 120 gold. Each counts in GUNSBOUGHT,
        // and the equip toggles replace the buy buttons.
        OpenWeaponScreen();
        WeaponShopManager shop = Get<WeaponShopManager>();
        SetPrefs(("CASH", 1000), ("GOLD", 120));
        shop._BuyButton("MP5");
        shop._BuyButton("M4");
        Assert.Equal((1, 1, 0, 0, 2), (Pref("MP5"), Pref("M4"), Pref("CASH"), Pref("GOLD"), Pref("GUNSBOUGHT")));
        Assert.False(Active("BuyButtonMP5") || Active("BuyButtonM4"));
        Assert.True(Active("EquipToggleMP5") && Active("EquipToggleM4"));
        Assert.Equal(("0", "0"), (TextOf("CashText"), TextOf("GoldText")));

        // Neither weapon is bought here. The shop opens, the weapon screen's manager is disabled,
        // and the buy button stays.
        SetPrefs(("CASH", 1499), ("GOLD", 179));
        shop._BuyButton("AK47");
        shop._BuyButton("MK16");
        Assert.Equal((0, 0, 1499, 179, 2), (Pref("AK47"), Pref("MK16"), Pref("CASH"), Pref("GOLD"), Pref("GUNSBOUGHT")));
        Assert.True(Active("ShopPanel"));
        Assert.False(shop.enabled);
        Assert.True(Active("BuyButtonAK47"));
    }

    [Fact]
    public void EquippingByNameAndByNumberSavesWhatTheWeaponScreenReadsBack()
    {
        OpenWeaponScreen();
        SetPrefs(("MP5", 1));
        WeaponShopManager shop = Get<WeaponShopManager>();
        Toggle mp5 = Find("EquipToggleMP5").GetComponent<Toggle>();
        // Equipping follows the toggle: the name form writes MP5Equipped 1, and the number form
        // writes 2Equipped and SELECTEDWEAPON.
        mp5.isOn = true;
        shop._EquipButton("MP5");
        shop._EquipButton(2);
        Assert.Equal((1, 1, 2), (Pref("MP5Equipped"), Pref("2Equipped"), Pref("SELECTEDWEAPON")));

        shop._BackToLevelSelectionButton();
        // The toggle is cleared by hand, so it comes back on only if Next restores it from
        // MP5Equipped.
        mp5.isOn = false;
        Get<LevelSelectionManager>()._NextButton();
        Assert.True(mp5.isOn && Active("EquipToggleMP5"));

        // With the toggle off, the same calls write 0, while SELECTEDWEAPON keeps 2.
        mp5.isOn = false;
        shop._EquipButton("MP5");
        shop._EquipButton(2);
        Assert.Equal((0, 0, 2), (Pref("MP5Equipped"), Pref("2Equipped"), Pref("SELECTEDWEAPON")));

        shop._UpgradeButton("M1911");
        shop._ShowSelectedWeapon(2);
        shop._ShowSelectedWeaponName("AK47");
        Assert.True(Active("AK47") && !Active("M1911") && !Active("UpgradedPanel1"));
        Assert.Equal("AK47", TextOf("WeaponNameText"));
    }

    [Fact]
    public void FreeCashGoldAndEnergyArePaidOnlyForAWatchedVideo()
    {
        Load("MainMenu");
        MainMenuManager menu = Get<MainMenuManager>();
        // Each free button is followed by a video. With the Finished result they pay 200 cash, 10
        // gold and 10 energy.
        menu._FreeCashButton();
        UnityAdsManager.Instance.ShowUnityRewardedVideoAd();
        menu._FreeGoldButton();
        UnityAdsManager.Instance.ShowUnityRewardedVideoAd();
        menu._FreeEnergyButton();
        UnityAdsManager.Instance.ShowUnityRewardedVideoAd();
        Assert.Equal((200, 10, 10), (Pref("CASH"), Pref("GOLD"), Pref("ENERGY")));
        Assert.Equal(("200", "10", "10"), (TextOf("CashText"), TextOf("GoldText"), TextOf("EnergyText")));

        // A skipped video pays nothing and clears freeCash, so the finished video after it pays no
        // cash.
        Advertisement.result = ShowResult.Skipped;
        menu._FreeCashButton();
        UnityAdsManager.Instance.ShowUnityRewardedVideoAd();
        Advertisement.result = ShowResult.Finished;
        UnityAdsManager.Instance.ShowUnityRewardedVideoAd();
        Assert.Equal(200, Pref("CASH"));
        Assert.False(menu.freeCash);
    }

    [Fact]
    public void PurchasesGiveTheirItemsOnlyWhenPaid()
    {
        Load("MainMenu");
        MainMenuManager menu = Get<MainMenuManager>();
        // Unpaid, all four purchases change nothing, and the failure is printed.
        menu._CashBundle();
        menu._GoldBundle();
        menu._EnergyBundle();
        menu._MegaBundle();
        Assert.Equal((0, 0, 0, 1, 0), (Pref("CASH"), Pref("GOLD"), Pref("ENERGY"), Pref("SHIELDCOUNT"), Pref("ITEMSBOUGHT")));
        Assert.Contains("Purchase of megabundle failed", Output);

        UnityPurchasing.paysPurchases = true;
        menu._CashBundle();
        menu._GoldBundle();
        menu._EnergyBundle();
        Assert.Equal((5000, 500, 100), (Pref("CASH"), Pref("GOLD"), Pref("ENERGY")));
        // The bundle adds 5000 cash, 500 gold, 100 energy and 10 shields, and ITEMSBOUGHT reaches
        // 4.
        menu._MegaBundle();
        Assert.Equal((10000, 1000, 200, 11, 4), (Pref("CASH"), Pref("GOLD"), Pref("ENERGY"), Pref("SHIELDCOUNT"), Pref("ITEMSBOUGHT")));
        Assert.Equal(("10000", "1000", "200"), (TextOf("CashText"), TextOf("GoldText"), TextOf("EnergyText")));
    }

    [Fact]
    public void SoundsAreMutedWhileSoundIsOffAndReloadedManagersTakeOver()
    {
        Load("MainMenu");
        MusicController music = MusicController.Instance;
        MainMenuManager firstMenu = MainMenuManager.Instance;
        Get<MainMenuManager>()._SoundButton(Find("SoundOFFButton"));
        Assert.True(music.GetComponent<AudioSource>().mute);
        Assert.Contains("ButtonAudioClip not heard", Output);

        // The reload keeps the first MusicController active and as the only one. The old menu is
        // destroyed, and the singletons point at the new components.
        OpenWeaponScreen();
        Assert.Same(music, MusicController.Instance);
        Assert.True(music.gameObject.activeInHierarchy);
        Assert.False(firstMenu);
        Assert.Same(Get<MainMenuManager>(), MainMenuManager.Instance);
        Assert.Same(Get<WeaponUpgradeManager>(), WeaponUpgradeManager.Instance);
        Assert.Single(Host.GameObjects, o => o.GetComponent<MusicController>() != null);
    }

    [Fact]
    public void LinksShareAndQuit()
    {
        Load("MainMenu");
        MainMenuManager menu = Get<MainMenuManager>();
        menu._RateButton();
        menu._MoreButton();
        menu._PrivacyButton();
        menu._ShareButton();
        Get<ModeSelectionManager>()._OpenURLButton();
        Assert.Contains("URL opened: https://play.google.com/store/apps/details?id=com.example.game", Output);
        Assert.Contains("URL opened: https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID", Output);
        Assert.Contains("URL opened: https://privacy.example/privacy-policy/", Output);
        Assert.Contains("Share: Army Combat Adventure Shooting https://play.google.com/store/apps/details?id=com.example.game", Output);
        Assert.Contains("URL opened: https://play.google.com/store/apps/details?id=com.example.othergame", Output);

        // Quit asks through its panel first; Yes sets the host's quit flag.
        menu._QuitButton();
        Assert.True(Active("QuitPanel"));
        menu._YesButton();
        Assert.True(Host.quitRequested);
    }
}
