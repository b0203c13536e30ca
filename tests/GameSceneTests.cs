using System;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class GameSceneTests : GameTest
{
    [Fact]
    public void StartTakesEnergyAndLoadsTheChosenLevel()
    {
        OpenWeaponScreen(2, 13);
        // Five energy is enough to start and leaves 0; the next test shows that four is refused.
        SetPrefs(("ENERGY", 5));
        Get<WeaponShopManager>()._StartButton();
        Assert.Equal(0, Pref("ENERGY"));
        Assert.True(Active("EnergyAnim"));
        // Half a second in, the loading panel has replaced the weapon screen. By 1.5 seconds the
        // chosen level is active, the same wait StartLevel uses.
        Host.Wait(0.5f);
        Assert.True(Active("LoadingPanel") && !Active("WeaponSelectionPanel"));
        Host.Wait(1);
        Assert.True(Active("Level13"));
        Assert.False(Active("Level11"));
        Assert.Equal(new Vector3(130, 0, 65), Find("FPSPlayer").transform.position);
        // Level 13 counts ten enemies, matching the briefing checked in MainMenuTests.
        Assert.Equal("0/10", TextOf("EnemyKilledText"));
        Assert.Equal("1", TextOf("ShieldCountText"));
    }

    [Fact]
    public void StartWithTooLittleEnergyOpensTheShop()
    {
        OpenWeaponScreen();
        SetPrefs(("ENERGY", 4));
        Get<WeaponShopManager>()._StartButton();
        Host.Wait(1);
        Assert.Equal(4, Pref("ENERGY"));
        Assert.True(Active("ShopPanel"));
        Assert.False(Active("LoadingPanel"));
    }

    [Fact]
    public void LevelCompletePaysUnlocksAndDoublesOnce()
    {
        // Level 1 of mode 1 has three enemies, so the third kill completes it.
        GameManager game = StartLevel();
        game.headShots = 2;
        for (int i = 0; i < 3; i++)
        {
            game.OnEnemyKilled();
        }
        Assert.Equal("3/3", TextOf("EnemyKilledText"));
        // Rewards, the level 2 unlock and the kill total are already written at the last kill,
        // before the panel shows.
        Assert.Equal((200, 9, 1, 3), (Pref("CASH"), Pref("GOLD"), Pref("LEVEL-2"), Pref("KILLS")));
        Host.Wait(1.9f);
        Assert.False(Active("LevelCompletePanel"));
        Host.Wait(0.2f);
        Assert.True(Active("LevelCompletePanel"));
        Assert.False(Active("UICanvas"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(2, Pref("TOTALHEADSHOTS"));
        Assert.Equal(("200", "9"), (TextOf("CashRewardText"), TextOf("GoldRewardText")));

        // Doubling pays the reward again: 200 cash becomes 400 and 9 gold becomes 18. The button
        // is then made non-interactable.
        game._DoubleRewardButton();
        Assert.Equal((400, 18), (Pref("CASH"), Pref("GOLD")));
        Assert.Equal("400", TextOf("CashRewardText"));
        Assert.False(game.doubleRewardButton.interactable);
        // The video pays shields, not cash: the first-start count of 1 becomes 3 and cash stays
        // 400.
        game._WatchVideoButton();
        Assert.Equal((400, 3), (Pref("CASH"), Pref("SHIELDCOUNT")));
    }

    [Fact]
    public void LevelFailCountsADeath()
    {
        GameManager game = StartLevel();
        game.headShots = 2;
        game.StartCoroutine(game.ShowLevelFail());
        Host.Wait(0.6f);
        Assert.Equal((1, 2), (Pref("PLAYERDEATH"), Pref("TOTALHEADSHOTS")));
        Assert.True(Active("LevelFailPanel"));
        Assert.False(Active("GamePlayPanel"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void ShieldsAndBars()
    {
        GameManager game = StartLevel();
        // The first-start shield is spent. It turns on at 100 points with a full bar, and the
        // count drops to 0.
        game._ShieldButton();
        Assert.True(game.isShieldOn);
        Assert.Equal(100, Find("FPSPlayer").GetComponent<FPSPlayer>().shieldPoints);
        Assert.Equal(1, game.shieldHalthFillImage.fillAmount);
        Assert.Equal((0, "0"), (Pref("SHIELDCOUNT"), TextOf("ShieldCountText")));

        // With that shield still on, a second press leaves the count of 5 alone. The video then
        // adds 2, giving 7.
        SetPrefs(("SHIELDCOUNT", 5));
        game._ShieldButton();
        Assert.Equal(5, Pref("SHIELDCOUNT"));
        game._WatchVideoButton();
        Assert.Equal((7, "7"), (Pref("SHIELDCOUNT"), TextOf("ShieldCountText")));

        // The bars match the value over 100: 50 gives 0.5 and 25 gives 0.25.
        game.UpdatePlayerHealth(50);
        game.UpdateShieldHealth(25);
        Assert.Equal((0.5f, 0.25f), (game.healthFillImage.fillAmount, game.shieldHalthFillImage.fillAmount));
    }

    [Fact]
    public void GamePurchasesRefreshTheShieldCount()
    {
        GameManager game = StartLevel();
        // An unpaid purchase leaves 1 shield. Once paid, each purchase adds 10 shields, so 1 + 10
        // + 10 = 21, and the bundle also brings 5000 cash.
        game._TenShields();
        Assert.Equal(1, Pref("SHIELDCOUNT"));
        UnityPurchasing.paysPurchases = true;
        game._TenShields();
        game._MegaBundle();
        Assert.Equal((21, "21", 5000), (Pref("SHIELDCOUNT"), TextOf("ShieldCountText"), Pref("CASH")));
    }

    [Fact]
    public void PauseResumeShopRestartMainMenuAndNext()
    {
        GameManager game = StartLevel();
        game._PauseButton();
        Assert.True(Active("PausePanel") && !Active("UICanvas"));
        Assert.Equal(0, Time.timeScale);
        game._ResumeButton();
        Assert.True(Active("GamePlayPanel") && !Active("PausePanel"));
        Assert.Equal(1, Time.timeScale);
        game._PlusButton();
        Assert.True(Active("ShopPanel"));
        Assert.Equal(0, Time.timeScale);
        game._BackButton();
        Assert.True(Active("GamePlayPanel") && !Active("ShopPanel"));
        Assert.Equal(1, Time.timeScale);

        game.OnEnemyKilled();
        game._PauseButton();
        // Restart sets time back to 1 at once. Within 0.1 seconds the scene has reloaded, the old
        // GameManager is destroyed and the counter reads 0/3 again.
        game._RestartButton();
        Assert.Equal(1, Time.timeScale);
        Host.Wait(0.1f);
        Assert.NotSame(game, GameManager.Instance);
        Assert.False(game);
        Assert.Equal("0/3", TextOf("EnemyKilledText"));

        GameManager.Instance._MainMenuButton();
        Host.Wait(0.1f);
        Assert.True(Active("MainMenuPanel"));

        // Next from mode 2, level 11 opens level selection on the 11-20 page, with the flag at 0
        // afterwards.
        StartLevel(2, 11);
        Time.timeScale = 0;
        GameManager.Instance._NextButton();
        Host.Wait(0.1f);
        Assert.Equal((0, 1f), (Pref("NEXTBUTTONPRESSED"), Time.timeScale));
        Assert.True(Active("LevelSelectionPanel") && Active("Level11_20Panel"));
        Assert.False(Active("MainMenuPanel"));
    }

    [Fact]
    public void MinimapRadiusAndArrow()
    {
        StartLevel();
        Assert.Equal(50, Get<InnerMap>().getMapRadius());
        Quaternion turn = new Quaternion(0, 0, 0.7071f, 0.7071f);
        Get<MapArrow>().rotate(turn);
        Assert.Equal(turn, Find("MapArrow").transform.rotation);

        // A bare object has no RectTransform, so rotate throws and prints the message matched
        // below.
        MapArrow bare = new GameObject("BareArrow").AddComponent<MapArrow>();
        Assert.Throws<NullReferenceException>(() => bare.rotate(turn));
        Assert.Contains("RectTransform not found. MapArrow script must by attached to an Image.", Output);
    }
}
