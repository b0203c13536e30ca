/*
 * Runs the weapon upgrade screen for the weapon whose name is stored under
 * SELECTEDWEAPONFORUPGRADE in PlayerPrefs. It shows four stat levels, prices the next step of the
 * selected stat tab, and sells that step for CASH or GOLD. Progress lives only in PlayerPrefs,
 * under keys made of the weapon name plus DAMAGELEVEL, BURSTLEVEL, BULLETSLEVEL or RANGELEVEL. The
 * class itself keeps only which tab is selected and whether it has been disabled. Tab handlers set
 * one flag and call UpdateText. _UpgradeButton reads the same flags, charges the player, raises
 * the level and then refreshes through InitWeapons and UpdateText.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WeaponUpgradeManager : MonoBehaviour
{
	/// <summary>
	/// Singleton reference assigned in Awake by the first instance; a later copy destroys its own
	/// GameObject instead of replacing it. Being public and static, it can be reached from any
	/// script without a scene reference.
	/// </summary>
	public static WeaponUpgradeManager Instance;
	/// <summary>
	/// InitWeapons fills the four stat labels and UpdateText fills priceText. priceText keeps its
	/// previous value whenever UpdateText reaches a level with no price, such as a maxed stat, so
	/// it can show a stale number behind the maxed button.
	/// </summary>
	public Text priceText, damageText, burstText, bulletText, rangeText;
	/// <summary>
	/// UpdateText shows exactly one of these icons for each priced level: cash for steps 0 to 2,
	/// gold for steps 3 and 4 and for the single burst step. A maxed level touches neither icon, so
	/// whichever was last shown remains.
	/// </summary>
	public GameObject cashImage,goldImage;
	/// <summary>
	/// Every UpdateText call begins by showing upgradeButton and hiding upgradedButton. Only the
	/// maxed cases swap them back: level 5 for damage, bullets and range, or level 1 for burst.
	/// </summary>
	public GameObject upgradeButton,upgradedButton;
	/// <summary>
	/// Shown for one second by ShowBurstParticle after each successful purchase. OnEnable hides it
	/// again in case an earlier run was cut off before it could hide it.
	/// </summary>
	public GameObject burstParticleEffect;
	/// <summary>
	/// OnEnable hides all of these and shows only index 0, at the same moment it makes damage the
	/// selected tab. The tab handlers in this class never change them.
	/// </summary>
	public GameObject[] selectedButtons;
	/// <summary>
	/// InitWeapons switches these on and OnDisable switches them off, so they are visible only
	/// while this screen is enabled.
	/// </summary>
	public GameObject[] weapons;
	/// <summary>
	/// After OnEnable or any tab handler, exactly one of the four tab flags is true. UpdateText and
	/// _UpgradeButton test them in separate if statements, so two flags set at once would price or
	/// buy two stats in one call. isShopButtonPressed is cleared by OnEnable and set only by
	/// OnDisable; it gates the refresh at the end of _UpgradeButton.
	/// </summary>
	bool isDamageButtonPressed, isBurstButtonPressed, isBulletButtonPressed, isRangeButtonPressed, isShopButtonPressed;
	/// <summary>
	/// Keeps a single instance. A second copy destroys its whole GameObject, not just this
	/// component, so anything else on that object is removed with it. Instance is assigned here and
	/// nowhere else in this class.
	/// </summary>
	void Awake()
	{
        if(Instance!=null)
        {
            Destroy(this.gameObject);
        }
        else
        {
			Instance = this;
        }
	}
    /// <summary>
    /// Runs each time the screen becomes active. Every visit therefore starts on the damage tab
    /// with labels freshly read from PlayerPrefs, whatever tab was selected when the screen was
    /// last left.
    /// </summary>
    public void OnEnable()
    {
		isShopButtonPressed = false;
		// A ShowBurstParticle run that was stopped by deactivation never reaches its hiding step,
		// so the effect is hidden here before anything is shown.
		burstParticleEffect.SetActive(false);
		isDamageButtonPressed = true;
		isBurstButtonPressed = false;
		isBulletButtonPressed = false;
		isRangeButtonPressed = false;
		// Hiding every highlight before showing index 0 leaves exactly one visible. Reversing
		// these two steps would hide index 0 as well.
		HideAllButtons();
		selectedButtons[0].SetActive(true);
        // InitWeapons shows the weapon objects and fills the stat labels. UpdateText then sets the
        // price, icon and buttons for the damage tab chosen just above.
        InitWeapons();
		UpdateText();
	}

    /// <summary>
    /// Marks the screen as left, so a refresh still pending at the end of _UpgradeButton is
    /// skipped, and hides every weapon object that InitWeapons showed.
    /// </summary>
    private void OnDisable()
    {
		// Stays true until the next OnEnable, the only place in this class that clears it.
		isShopButtonPressed = true;
        foreach(GameObject weapon in weapons)
        {
			weapon.SetActive(false);
        }
    }

    /// <summary>
    /// Called only from OnEnable. It clears every highlight so the caller can show a single one.
    /// </summary>
    void HideAllButtons()
    {
        foreach(GameObject selectedButton in selectedButtons)
        {
			selectedButton.SetActive(false);
        }
    }

	/// <summary>
	/// Reads the selected weapon name from PlayerPrefs on every call, so the labels follow whatever
	/// name is stored at that moment. A stat key that was never saved reads as 0 through the
	/// default of GetInt, so a new weapon starts at 0 on every stat.
	/// </summary>
	void InitWeapons()
    {
        foreach(GameObject weapon in weapons)
        {
			weapon.SetActive(true);
        }
		// The int level is multiplied by 0.2f and then by 5, as float math evaluated left to
		// right, so the label shows roughly the raw level out of 5. A stored level of 4 displays
		// about 4/5. The float is turned into text by string concatenation.
		damageText.text = PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") * 0.2f*5 + "/5";
		// Burst is a single step, so the raw int is shown over 1: 0/1 before purchase and 1/1
		// after.
		burstText.text = PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL") + "/1";
		// Uses the same scale as damage but reads the BULLETSLEVEL key. Level 0 shows 0/5 and the
		// top level, 5, shows 5/5.
		bulletText.text = PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") * 0.2f*5 + "/5";
		// Range follows the same 0 to 5 scale from RANGELEVEL. _UpgradeButton adds one per
		// purchase and has no case for level 5, so this label stops at 5/5.
		rangeText.text = PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") * 0.2f*5 + "/5";
	}

    /// <summary>
    /// Sets the price label, currency icon and upgrade or maxed button for the selected weapon and
    /// tab. It neither reads nor changes CASH or GOLD and leaves the stat labels alone. OnEnable,
    /// the tab handlers and _UpgradeButton call it after changing a flag or a level.
    /// </summary>
    public void UpdateText()
    {
		// Resetting first makes each call start from the purchasable state; only a maxed case
		// below hides the upgrade button again. A level with no case, such as 6, leaves this reset
		// in place along with the old price text.
		upgradeButton.SetActive(true);
		upgradedButton.SetActive(false);
        // Names are matched exactly, and two names share each price table. A name outside the
        // twelve listed leaves only the button reset above.
        switch (PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE"))
        {
			// Cheapest table: cash 200, 500 and 800 for levels 0 to 2, then gold 20 and 30 for
			// levels 3 and 4, and gold 20 for the single burst step. Damage, bullets and range all
			// use these same numbers.
			case "M1911":
            case "Shotgun":
           // Only one tab flag is set at a time, so only one of the four ifs in this case does any
           // work. For example, a Shotgun at damage level 2 shows the cash icon and 800.
           if(isDamageButtonPressed)
                {
                    switch(PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
                    {
                        case 0:
							// Both icons are set in each priced case because the previous call may
							// have left the other one showing.
							goldImage.SetActive(false);
							cashImage.SetActive(true);
                            priceText.text = 200.ToString();
                            break;
                        case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 500.ToString();
							break;
                        case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 800.ToString();
							break;
                        case 3:
							// From level 3 the price switches to gold and drops to two digits: 20
							// here, against 800 cash one level earlier.
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 20.ToString();
							break;
                        case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 30.ToString();
							break;
                        case 5:
							// Level 5 is the cap for damage, bullets and range. The upgrade button
							// is swapped for the maxed one, and the price and icons are left as
							// they were.
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
                    }
                }
           // Burst has one step: level 0 is priced only in gold and level 1 means it has been
           // bought. For this pair the price is 20 gold, the same as damage level 3.
           if (isBurstButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
                    {
                        case 0:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 20.ToString();
							break;
                        case 1:
							// Any burst level other than 0 or 1 matches no case and keeps the
							// upgrade button shown.
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
                    }
                }
           // Bullets repeat the damage prices for this pair: level 1 shows 500 cash and level 4
           // shows 30 gold.
           if (isBulletButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
                    {
                        case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 200.ToString();
							break;
                        case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 500.ToString();
							break;
                        case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 800.ToString();
							break;
                        case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 20.ToString();
							break;
                        case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 30.ToString();
							break;
                        case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
                    }
                }
           // Range repeats the same five prices again. These three copies and the matching ones in
           // _UpgradeButton are separate literals, so each has to be edited on its own.
           if (isRangeButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
                    {
                        case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 200.ToString();
							break;
                        case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 500.ToString();
							break;
                        case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 800.ToString();
							break;
                        case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 20.ToString();
							break;
                        case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 30.ToString();
							break;
                        case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
                    }
                }
                break;
            // Second table: cash 300, 600 and 900, gold 30 and 40, and 30 gold for burst. Every
            // step is 100 cash or 10 gold above the matching step of the first table.
            case "MP5":
            case "AS50":
                // Example: an MP5 at damage level 0 shows 300 next to the cash icon; after one
                // purchase the label moves to 600.
                if (isDamageButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
                    {
                        case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 300.ToString();
							break;
                        case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 600.ToString();
							break;
                        case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 900.ToString();
							break;
                        case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 30.ToString();
							break;
                        case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 40.ToString();
							break;
                        case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
                    }
                }
                // Burst for this pair costs 30 gold, shown with the gold icon even though the
                // stat's first step elsewhere is priced in cash.
                if (isBurstButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
                    {
                        case 0:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 30.ToString();
							break;
                        case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
                    }
                }
                // An AS50 at bullets level 3 shows the gold icon and 30, the same figure as its
                // burst price.
                if (isBulletButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
                    {
                        case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 300.ToString();
							break;
                        case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 600.ToString();
							break;
                        case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 900.ToString();
							break;
                        case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 30.ToString();
							break;
                        case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 40.ToString();
							break;
                        case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
                    }
                }
                // Range follows the damage prices here too; at level 5 the maxed button replaces
                // the upgrade button and the 40 from level 4 stays in priceText.
                if (isRangeButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
                    {
                        case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 300.ToString();
							break;
                        case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 600.ToString();
							break;
                        case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 900.ToString();
							break;
                        case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 30.ToString();
							break;
                        case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 40.ToString();
							break;
                        case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
                    }
                }
                break;
			// Third table: cash 400, 700 and 1000, gold 40 and 60, and 50 gold for burst. The gold
			// step from level 3 to level 4 is 20 here, against 10 in the first two tables.
			case "AK47":
            case "S32A":
				// Example: an AK47 at damage level 2 shows 1000 cash, the first four-digit price
				// in these tables.
				if (isDamageButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
					{
						case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 400.ToString();
							break;
						case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 700.ToString();
							break;
						case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1000.ToString();
							break;
						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 40.ToString();
							break;
						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 60.ToString();
							break;
						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				// Burst for AK47 and S32A costs 50 gold, above the level 3 gold step but below the
				// level 4 one.
				if (isBurstButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
					{
						case 0:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 50.ToString();
							break;
						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				// An S32A at bullets level 4 shows the gold icon and 60; buying it moves the stat
				// to 5 and the next call shows the maxed button.
				if (isBulletButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
					{
						case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 400.ToString();
							break;
						case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 700.ToString();
							break;
						case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1000.ToString();
							break;
						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 40.ToString();
							break;
						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 60.ToString();
							break;
						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				// Range for this pair uses the same five prices; level 0 shows 400 cash.
				if (isRangeButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
					{
						case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 400.ToString();
							break;
						case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 700.ToString();
							break;
						case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1000.ToString();
							break;
						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 40.ToString();
							break;
						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 60.ToString();
							break;
						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				break;
			// Fourth table: cash 500, 900 and 1200, gold 50 and 70, and 80 gold for burst.
			case "M4":
			case "KSR29":
				// Example: a KSR29 at damage level 1 shows the cash icon and 900.
				if (isDamageButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
					{
						case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 500.ToString();
							break;
						case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 900.ToString();
							break;
						case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1200.ToString();
							break;
						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 50.ToString();
							break;
						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 70.ToString();
							break;
						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				// Burst here costs 80 gold, more than either gold step of the stat tables for this
				// pair.
				if (isBurstButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
					{
						case 0:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 80.ToString();
							break;
						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				// Bullets on an M4 at level 3 show 50 gold; a level no case covers keeps whatever
				// price was shown last.
				if (isBulletButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
					{
						case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 500.ToString();
							break;
						case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 900.ToString();
							break;
						case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1200.ToString();
							break;
						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 50.ToString();
							break;
						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 70.ToString();
							break;
						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				// Range on this pair climbs 500, 900, 1200 cash before switching to gold.
				if (isRangeButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
					{
						case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 500.ToString();
							break;
						case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 900.ToString();
							break;
						case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1200.ToString();
							break;
						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 50.ToString();
							break;
						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 70.ToString();
							break;
						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				break;
			// Fifth table: cash 600, 1000 and 1400, gold 60 and 80, and 120 gold for burst. The
			// cash steps rise by 400 each time.
			case "C46":
			case "DragonOv":
				// Example: a C46 at damage level 0 shows 600 cash; at level 4 it shows 80 gold.
				if (isDamageButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
					{
						case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 600.ToString();
							break;
						case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1000.ToString();
							break;
						case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1400.ToString();
							break;
						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 60.ToString();
							break;
						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 80.ToString();
							break;
						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				// Burst for C46 and DragonOv costs 120 gold, the first burst price in three
				// digits.
				if (isBurstButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
					{
						case 0:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 120.ToString();
							break;
						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				// Bullets level 2 on a DragonOv shows 1400 cash, the last cash step before gold.
				if (isBulletButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
					{
						case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 600.ToString();
							break;
						case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1000.ToString();
							break;
						case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1400.ToString();
							break;
						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 60.ToString();
							break;
						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 80.ToString();
							break;
						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				// Range repeats the same table; reaching level 5 hides the upgrade button for this
				// tab only, and the other tabs still price independently.
				if (isRangeButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
					{
						case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 600.ToString();
							break;
						case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1000.ToString();
							break;
						case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1400.ToString();
							break;
						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 60.ToString();
							break;
						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 80.ToString();
							break;
						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				break;
			// Last and most expensive table: cash 700, 1200 and 1500, gold 70 and 100, and 150
			// gold for burst. Every entry is above the matching entry of the earlier tables.
			case "MK16":
			case "MSR":
				// Example: an MSR at damage level 4 shows the gold icon and 100. Once that is
				// bought the level is 5, and the maxed button appears instead.
				if (isDamageButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
					{
						case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 700.ToString();
							break;
						case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1200.ToString();
							break;
						case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1500.ToString();
							break;
						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 70.ToString();
							break;
						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 100.ToString();
							break;
						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				// Burst on MK16 and MSR costs 150 gold, the highest single gold price in these
				// tables.
				if (isBurstButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
					{
						case 0:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 150.ToString();
							break;
						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				// Bullets on an MK16 at level 1 show 1200 cash.
				if (isBulletButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
					{
						case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 700.ToString();
							break;
						case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1200.ToString();
							break;
						case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1500.ToString();
							break;
						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 70.ToString();
							break;
						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 100.ToString();
							break;
						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				// Range for this pair ends at 100 gold for level 4; the case for level 5 only
				// swaps the buttons.
				if (isRangeButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
					{
						case 0:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 700.ToString();
							break;
						case 1:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1200.ToString();
							break;
						case 2:
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = 1500.ToString();
							break;
						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 70.ToString();
							break;
						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = 100.ToString();
							break;
						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				break;
		}
    }

	/// <summary>
	/// Shows the effect, waits one second of scaled game time, then hides it. Each purchase starts
	/// a new run, so two quick purchases overlap, and the first run can hide the effect before the
	/// second run's second is up.
	/// </summary>
	IEnumerator ShowBurstParticle()
	{
		burstParticleEffect.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		burstParticleEffect.SetActive(false);
	}

    /// <summary>
    /// Tab handler: plays the button sound, makes damage the only selected tab and reprices. It
    /// does not touch selectedButtons, so the highlight shown by OnEnable stays on index 0.
    /// </summary>
    public void _DamageButton()
    {
		MusicController.Instance.PlayButtonSound();
		isDamageButtonPressed = true;
		isBurstButtonPressed = false;
		isBulletButtonPressed = false;
		isRangeButtonPressed = false;
		UpdateText();
	}

	/// <summary>
	/// Same pattern with burst selected. UpdateText then reads the BURSTLEVEL key, which has at
	/// most one priced step.
	/// </summary>
	public void _BurstButton()
	{
		MusicController.Instance.PlayButtonSound();
		isDamageButtonPressed = false;
		isBurstButtonPressed = true;
		isBulletButtonPressed = false;
		isRangeButtonPressed = false;
		UpdateText();
	}

	/// <summary>
	/// Selects bullets alone, so both UpdateText and _UpgradeButton act on the BULLETSLEVEL key
	/// until another tab is chosen.
	/// </summary>
	public void _BulletButton()
	{
		MusicController.Instance.PlayButtonSound();
		isDamageButtonPressed = false;
		isBurstButtonPressed = false;
		isBulletButtonPressed = true;
		isRangeButtonPressed = false;
		UpdateText();
	}

	/// <summary>
	/// Selects range alone. Clearing the other three flags is what stops a later upgrade press from
	/// buying two stats at once.
	/// </summary>
	public void _RangeButton()
	{
		MusicController.Instance.PlayButtonSound();
		isDamageButtonPressed = false;
		isBurstButtonPressed = false;
		isBulletButtonPressed = false;
		isRangeButtonPressed = true;
		UpdateText();
	}

	/// <summary>
	/// Buys one step of the selected stat for the selected weapon. For a priced level it compares
	/// the balance with the same price UpdateText shows. If the balance is greater, it plays a
	/// sound, starts the effect, adds 1 to the level key, subtracts the price and calls
	/// MainMenuManager.UpdateText; otherwise it calls MainMenuManager._ShopButton. A maxed or
	/// unknown level matches no case, so nothing is bought.
	/// </summary>
	public void _UpgradeButton()
    {
        // Uses the same weapon pairs and prices as UpdateText. The check is strictly greater than,
        // so a balance equal to the price is refused: with CASH 200 and an M1911 at damage level
        // 0, 200 > 200 fails and the shop handler runs instead.
        switch (PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE"))
        {
			case "M1911":
			case "Shotgun":
				// As in UpdateText, only the if for the one selected tab takes effect. Its switch
				// reads the level once, and SetInt inside the chosen case reads it again.
				if (isDamageButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
					{
						case 0:
							// Cash case: CASH 250 passes the 200 test, the level goes from 0 to 1
							// and CASH becomes 50. The level is written before the balance, each
							// through a fresh PlayerPrefs read.
							if(PlayerPrefs.GetInt("CASH")>200)
                            {
								MusicController.Instance.PlayPowerUpSound();
								// The coroutine runs alongside the rest of this method; none of
								// the lines below wait for its one second.
								StartCoroutine(ShowBurstParticle());
								// Writes the current level plus one, so the stored value moves to
								// exactly the next case of this switch. Nothing here caps it; the
								// cap comes from level 5 having no case.
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								// Subtracting the same literal that was tested leaves the balance
								// at 1 or more after any purchase, because the test needs a
								// balance above the price. For example, 201 minus 200 leaves 1.
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 200);
								// Called after both writes, so whatever the main menu reads from
								// PlayerPrefs already holds the new level and balance.
								MainMenuManager.Instance.UpdateText();
							}
                            else
                            {
								// When the balance is too low, control passes to the shop handler
								// of MainMenuManager, and the level and balance stay as they were.
								MainMenuManager.Instance._ShopButton();
                            }
							break;
						case 1:
                            if (PlayerPrefs.GetInt("CASH") > 500)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 500);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
						case 2:
                            if (PlayerPrefs.GetInt("CASH")>800)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 800);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
						case 3:
                            // From level 3 the test and the charge switch to GOLD. GOLD 21 passes
                            // the 20 test and leaves 1; GOLD 20 does not pass.
                            if (PlayerPrefs.GetInt("GOLD")>20)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 20);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
						case 4:
                            // Buying this step sets the level to 5. That level has no case here,
                            // so later presses on this tab change nothing until another tab is
                            // selected.
                            if(PlayerPrefs.GetInt("GOLD")>30)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 30);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
					}
				}
				// Burst has only a level 0 case here. At level 1 the switch matches nothing, so
				// pressing upgrade again costs nothing and plays no sound.
				if (isBurstButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
					{
						case 0:
                            if (PlayerPrefs.GetInt("GOLD") > 20)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 20);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
					}
				}
				// Bullets use the same prices and currencies as damage for this pair but their own
				// BULLETSLEVEL key, so buying one stat never moves another.
				if (isBulletButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
					{
						case 0:
                            if (PlayerPrefs.GetInt("CASH") > 200)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 200);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
						case 1:
                            if (PlayerPrefs.GetInt("CASH") > 500)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 500);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
						case 2:
                            if (PlayerPrefs.GetInt("CASH") > 800)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 800);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
						case 3:
                            if (PlayerPrefs.GetInt("GOLD") > 20)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 20);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
						case 4:
                            if (PlayerPrefs.GetInt("GOLD") > 30)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 30);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
					}
				}
				// Range charges the same five amounts against RANGELEVEL; at level 4 the 30 gold
				// step is the last one that can be bought.
				if (isRangeButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
					{
						case 0:
                            if (PlayerPrefs.GetInt("CASH") > 200)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 200);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
						case 1:
                            if (PlayerPrefs.GetInt("CASH") > 500)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 500);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
						case 2:
                            if (PlayerPrefs.GetInt("CASH") > 800)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 800);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
						case 3:
                            if (PlayerPrefs.GetInt("GOLD") > 20)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 20);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
						case 4:
                            if (PlayerPrefs.GetInt("GOLD") > 30)
                            {
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 30);
								MainMenuManager.Instance.UpdateText();
							}
							else
                            {
								MainMenuManager.Instance._ShopButton();
                            }
							break;
					}
				}
				break;
			// MP5 and AS50 are charged 300, 600 and 900 cash, then 30 and 40 gold, plus 30 gold
			// for burst, matching what UpdateText shows for them.
			case "MP5":
			case "AS50":
				if (isDamageButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
					{
						case 0:
							// With CASH 301 a level 0 purchase succeeds and leaves 1; with exactly
							// 300 the shop handler runs instead.
							if (PlayerPrefs.GetInt("CASH") > 300)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 300);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 600)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 600);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 900)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 900);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							// Example: GOLD 35 at level 3 passes the 30 test and leaves 5. The
							// next step then needs more than 40 gold, so it goes to the shop
							// handler.
							if (PlayerPrefs.GetInt("GOLD") > 30)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 30);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 40)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 40);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Burst on this pair takes 30 gold in one purchase, after which its level of 1 has
				// no case.
				if (isBurstButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("GOLD") > 30)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 30);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Bullets on an AS50 from level 0 to 5 cost 300 + 600 + 900 = 1800 cash and 30 +
				// 40 = 70 gold, provided the balance stays strictly above each price before each
				// purchase.
				if (isBulletButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 300)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 300);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 600)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 600);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 900)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 900);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 30)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 30);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 40)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 40);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Range uses the same amounts; a failed check at any level calls the shop handler
				// and changes nothing stored.
				if (isRangeButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 300)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 300);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 600)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 600);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 900)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 900);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 30)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 30);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 40)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 40);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				break;
			// AK47 and S32A are charged 400, 700 and 1000 cash, then 40 and 60 gold, plus 50 gold
			// for burst.
			case "AK47":
			case "S32A":
				// Example: an AK47 at damage level 3 with GOLD 100 passes the 40 test; the level
				// becomes 4 and GOLD becomes 60. The next step needs more than 60, which 60 fails.
				if (isDamageButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 400)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 400);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 700)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 700);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							// The largest cash step for this pair: CASH 1001 passes and leaves 1,
							// while CASH 1000 is refused.
							if (PlayerPrefs.GetInt("CASH") > 1000)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1000);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 40)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 40);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 60)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 60);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Burst costs 50 gold here, so GOLD must be at least 51 for the purchase to go
				// through.
				if (isBurstButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("GOLD") > 50)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 50);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Bullets for this pair total 400 + 700 + 1000 = 2100 cash and 40 + 60 = 100 gold
				// from level 0 to level 5.
				if (isBulletButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 400)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 400);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 700)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 700);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 1000)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1000);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 40)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 40);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 60)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 60);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Range mirrors bullets and damage; each of the three stats is bought and stored
				// separately.
				if (isRangeButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 400)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 400);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 700)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 700);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 1000)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1000);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 40)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 40);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 60)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 60);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				break;
			// M4 and KSR29 are charged 500, 900 and 1200 cash, then 50 and 70 gold, plus 80 gold
			// for burst.
			case "M4":
			case "KSR29":
				// Starting at level 0 with enough of both currencies, five damage purchases cost
				// 500 + 900 + 1200 = 2600 cash and 50 + 70 = 120 gold, and end at level 5.
				if (isDamageButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 500)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 500);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 900)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 900);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 1200)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1200);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 50)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 50);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 70)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 70);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Burst costs 80 gold; GOLD 80 exactly is refused because the test is strictly
				// greater.
				if (isBurstButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("GOLD") > 80)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 80);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Bullets at level 2 on a KSR29 need CASH above 1200; after buying, the balance
				// drops by exactly 1200.
				if (isBulletButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 500)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 500);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 900)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 900);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 1200)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1200);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 50)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 50);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 70)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 70);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Range costs the same as damage here. Maxing all three stats and buying burst
				// costs 7800 cash and 440 gold.
				if (isRangeButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 500)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 500);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 900)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 900);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 1200)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1200);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 50)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 50);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 70)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 70);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				break;
			// C46 and DragonOv are charged 600, 1000 and 1400 cash, then 60 and 80 gold, plus 120
			// gold for burst.
			case "C46":
			case "DragonOv":
				// Maxing damage on one of these weapons costs 600 + 1000 + 1400 = 3000 cash and 60
				// + 80 = 140 gold.
				if (isDamageButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 600)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 600);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 1000)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1000);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 1400)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1400);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 60)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 60);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 80)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 80);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Burst needs GOLD above 120 and subtracts 120, leaving at least 1.
				if (isBurstButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("GOLD") > 120)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 120);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Bullets here follow the damage amounts; at level 2 with CASH 1500 the purchase
				// passes and leaves 100.
				if (isBulletButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 600)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 600);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 1000)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1000);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 1400)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1400);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 60)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 60);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 80)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 80);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Range uses the same amounts again; only the key written and the tab checked
				// differ from the two blocks above.
				if (isRangeButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 600)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 600);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 1000)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1000);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 1400)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1400);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 60)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 60);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 80)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 80);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				break;
			// MK16 and MSR are charged 700, 1200 and 1500 cash, then 70 and 100 gold, plus 150
			// gold for burst.
			case "MK16":
			case "MSR":
				// Maxing damage, bullets and range and buying burst on one of these weapons costs
				// 3 × 3400 = 10200 cash and 3 × 170 + 150 = 660 gold.
				if (isDamageButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 700)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 700);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 1200)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1200);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 1500)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1500);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 70)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 70);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							// The dearest gold stat step: GOLD 101 passes and leaves 1. The stat
							// then sits at level 5 with no further case.
							if (PlayerPrefs.GetInt("GOLD") > 100)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 100);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Burst needs GOLD above 150; a player holding exactly 150 is sent to the shop
				// handler.
				if (isBurstButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("GOLD") > 150)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 150);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Bullets on an MK16 at level 0 with CASH 700 are refused, since 700 is not
				// greater than 700.
				if (isBulletButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 700)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 700);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 1200)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1200);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 1500)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1500);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 70)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 70);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 100)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 100);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				// Range for this pair ends the per-stat blocks; the purchase logic is identical to
				// the damage and bullets blocks above.
				if (isRangeButtonPressed)
				{
					switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
					{
						case 0:
							if (PlayerPrefs.GetInt("CASH") > 700)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 700);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 1:
							if (PlayerPrefs.GetInt("CASH") > 1200)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1200);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 2:
							if (PlayerPrefs.GetInt("CASH") > 1500)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1500);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 3:
							if (PlayerPrefs.GetInt("GOLD") > 70)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 70);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
						case 4:
							if (PlayerPrefs.GetInt("GOLD") > 100)
							{
								MusicController.Instance.PlayPowerUpSound();
								StartCoroutine(ShowBurstParticle());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 100);
								MainMenuManager.Instance.UpdateText();
							}
							else
							{
								MainMenuManager.Instance._ShopButton();
							}
							break;
					}
				}
				break;
        }
		// isShopButtonPressed is true only if OnDisable has run since the last OnEnable. This
		// refresh is therefore skipped when something called above has disabled the screen;
		// otherwise InitWeapons redraws the stat labels and UpdateText shows the next price or the
		// maxed button.
		if (!isShopButtonPressed)
		{
			// The refresh also runs after failed purchases and maxed levels, so the labels are
			// reread even when nothing was stored.
			InitWeapons();
			UpdateText();
		}
    }
}
