/*
 * Each upgrade test seeds levels and money, opens one weapon's upgrade screen, then reads prices,
 * level labels and balances after each press. The later tests cover daily claims, level rewards
 * and the shield button.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on: balance edges, tiers and caps, unknown names and empty cases.
/// </summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// Takes the new-player path to the weapon screen and returns the upgrade manager it opens.
    /// </summary>
    private static WeaponUpgradeManager OpenUpgrades(string weapon)
    {
        OpenWeaponScreen();
        Get<WeaponShopManager>()._UpgradeButton(weapon);
        return WeaponUpgradeManager.Instance;
    }

    [Fact]
    public void UpgradeShowsThePriceAndChargesIt()
    {
        // C46 damage from level 0 costs 600 cash. Seven hundred leaves 100, the label reads 1/5,
        // and the next price is 1000.
        SetPrefs(("FIRSTTIME", 1), ("C46DAMAGELEVEL", 0), ("CASH", 700));
        WeaponUpgradeManager upgrade = OpenUpgrades("C46");
        Assert.Equal("C46", TextOf("WeaponNameText"));
        Assert.True(Active("C46") && !Active("M1911") && Active("UpgradedPanel2"));
        Assert.Equal("600", TextOf("PriceText"));
        Assert.True(Active("CashImage") && !Active("GoldImage"));
        upgrade._UpgradeButton();
        Assert.Equal((1, 100), (Pref("C46DAMAGELEVEL"), Pref("CASH")));
        Assert.Equal(("1/5", "1000", "100"), (TextOf("DamageText"), TextOf("PriceText"), TextOf("CashText")));
        Assert.True(Active("BurstParticleEffect"));
        Host.Wait(1.1f);
        Assert.False(Active("BurstParticleEffect"));
    }

    [Fact]
    public void UpgradeNeedsMoreThanThePriceInEachCurrency()
    {
        SetPrefs(("FIRSTTIME", 1), ("DragonOvBULLETSLEVEL", 2), ("DragonOvRANGELEVEL", 4), ("CASH", 1400), ("GOLD", 81));
        WeaponUpgradeManager upgrade = OpenUpgrades("DragonOv");
        upgrade._BulletButton();
        Assert.Equal("1400", TextOf("PriceText"));
        // A price equal to the balance is refused: 1400 against 1400 changes nothing and opens the
        // shop.
        upgrade._UpgradeButton();
        Assert.Equal((2, 1400), (Pref("DragonOvBULLETSLEVEL"), Pref("CASH")));
        Assert.True(Active("ShopPanel"));

        Get<MainMenuManager>()._BackFromShopButton();
        // One more is enough: 1401 - 1400 leaves 1. The next bullets level costs 60 gold.
        SetPrefs(("CASH", 1401));
        Get<WeaponShopManager>()._UpgradeButton("DragonOv");
        upgrade._BulletButton();
        upgrade._UpgradeButton();
        Assert.Equal((3, 1), (Pref("DragonOvBULLETSLEVEL"), Pref("CASH")));
        Assert.Equal("60", TextOf("PriceText"));
        Assert.True(Active("GoldImage") && !Active("CashImage"));

        upgrade._RangeButton();
        Assert.Equal("80", TextOf("PriceText"));
        // Range 4 costs 80 gold, so 81 leaves 1. The label reads 5/5, and the upgraded button
        // replaces upgrade.
        upgrade._UpgradeButton();
        Assert.Equal((5, 1), (Pref("DragonOvRANGELEVEL"), Pref("GOLD")));
        Assert.Equal("5/5", TextOf("RangeText"));
        Assert.True(Active("UpgradedButton") && !Active("UpgradeButton"));
    }

    [Fact]
    public void BurstHasOneGoldTierAndCapsStayPut()
    {
        SetPrefs(("FIRSTTIME", 1), ("M4BURSTLEVEL", 0), ("M4DAMAGELEVEL", 5), ("GOLD", 81), ("CASH", 5000));
        WeaponUpgradeManager upgrade = OpenUpgrades("M4");
        // Damage at 5 shows as upgraded, and pressing spends nothing.
        Assert.True(Active("UpgradedButton"));
        upgrade._UpgradeButton();
        Assert.Equal((5, 5000), (Pref("M4DAMAGELEVEL"), Pref("CASH")));

        upgrade._BurstButton();
        Assert.True(Active("UpgradeButton") && Active("GoldImage"));
        Assert.Equal("80", TextOf("PriceText"));
        // Burst has one gold tier of 80. After it, a second press leaves the level and gold
        // unchanged.
        upgrade._UpgradeButton();
        Assert.Equal((1, 1), (Pref("M4BURSTLEVEL"), Pref("GOLD")));
        Assert.Equal("1/1", TextOf("BurstText"));
        Assert.True(Active("UpgradedButton"));
        upgrade._UpgradeButton();
        Assert.Equal((1, 1), (Pref("M4BURSTLEVEL"), Pref("GOLD")));
    }

    [Fact]
    public void TooLittleMoneyPausesTheWeaponScreenAndSkipsTheRedraw()
    {
        SetPrefs(("FIRSTTIME", 1), ("MK16DAMAGELEVEL", 0), ("CASH", 700));
        WeaponUpgradeManager upgrade = OpenUpgrades("MK16");
        // Seven hundred cash is too little here. The shop opens, both managers are disabled and
        // the models are hidden until the player returns from the shop.
        upgrade._UpgradeButton();
        Assert.Equal((0, 700), (Pref("MK16DAMAGELEVEL"), Pref("CASH")));
        Assert.True(Active("ShopPanel"));
        Assert.False(upgrade.enabled || Get<WeaponShopManager>().enabled);
        Assert.False(Active("Weapons") || Active("MK16"));

        Get<MainMenuManager>()._BackFromShopButton();
        Assert.True(Active("Weapons") && Active("MK16") && upgrade.enabled);
    }

    [Fact]
    public void NamesThatMatchNoWeaponChangeNothing()
    {
        SetPrefs(("FIRSTTIME", 1), ("CASH", 5000), ("GOLD", 500));
        WeaponUpgradeManager upgrade = OpenUpgrades("M1911");
        Assert.Equal("200", TextOf("PriceText"));
        // Bazooka matches no weapon: only the name label changes.
        Get<WeaponShopManager>()._UpgradeButton("Bazooka");
        upgrade._UpgradeButton();
        Get<WeaponShopManager>()._BuyButton("Bazooka");
        Get<WeaponShopManager>()._EquipButton("Bazooka");
        Assert.Equal(("Bazooka", "200"), (TextOf("WeaponNameText"), TextOf("PriceText")));
        Assert.Equal((5000, 500, 0), (Pref("CASH"), Pref("GOLD"), Pref("GUNSBOUGHT")));
        Assert.True(Active("M1911"));
        Assert.False(PlayerPrefs.HasKey("BazookaEquipped"));
    }

    [Fact]
    public void DailyClaimWithNothingClaimableChangesNothing()
    {
        Load("MainMenu");
        Get<MainMenuManager>()._DailyBonusButton();
        // Day one is claimed and day two locked, so nothing is paid.
        SetPrefs(("DAY01", -1), ("NEXTDAY", 2));
        Get<DailyRewardManager>()._ReceiveDailyRewardButton();
        Assert.Equal((0, 0, -1, 0, 2), (Pref("CASH"), Pref("GOLD"), Pref("DAY01"), Pref("DAY02"), Pref("NEXTDAY")));
    }

    [Fact]
    public void LevelRewardsUnlockModesAndStopAtTheTable()
    {
        // One enemy lets a single kill finish the level. Level 10 pays 250 cash and 22 gold and
        // unlocks level 11 and mode 2.
        GameManager game = StartLevel(1, 10);
        game.totalEnemies = 1;
        game.OnEnemyKilled();
        Assert.Equal((250, 22, 1, 1, 0), (Pref("CASH"), Pref("GOLD"), Pref("LEVEL-11"), Pref("MODE-2"), Pref("MODE-3")));

        game = StartLevel(2, 20);
        game.totalEnemies = 1;
        game.OnEnemyKilled();
        Assert.Equal((600, 1, 1), (Pref("CASH"), Pref("LEVEL-21"), Pref("MODE-3")));

        game = StartLevel();
        // The index changed after the start decides the reward: level 31 with one headshot pays 25
        // cash and 2 gold and unlocks 32.
        SetPrefs(("SELECTEDLEVELINDEX", 31), ("CASH", 0), ("GOLD", 0));
        game.headShots = 1;
        game.totalEnemies = 1;
        game.OnEnemyKilled();
        Assert.Equal((25, 2, 1), (Pref("CASH"), Pref("GOLD"), Pref("LEVEL-32")));
    }

    [Fact]
    public void ShieldButtonDoesNothingWithoutShields()
    {
        GameManager game = StartLevel();
        // With no shields, nothing turns on or fills.
        SetPrefs(("SHIELDCOUNT", 0));
        game._ShieldButton();
        Assert.False(game.isShieldOn);
        Assert.Equal(0, Find("FPSPlayer").GetComponent<FPSPlayer>().shieldPoints);
        Assert.Equal(0, game.shieldHalthFillImage.fillAmount);
    }
}
