/*
 * Runs the weapon selection screen of a Unity menu, and keeps all of its state in PlayerPrefs.
 * When the object is enabled, InitWeapons reads the weapon picked for upgrade and shows its model.
 * It then reads one ownership flag per weapon to choose between a buy button and an equip toggle.
 * Last, it sets each toggle from that weapon's "Equipped" key. The public underscore methods are
 * UI callbacks that write purchases, equip state and the upgrade selection back to PlayerPrefs.
 * They spend CASH, GOLD or ENERGY and then refresh MainMenuManager's text. The weapons and
 * equipToggle arrays share one weapon order, while buyButton is shifted down by one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WeaponShopManager : MonoBehaviour
{
	/// <summary>
	/// These three panels are swapped by ShowPanel, so at most one of them is left active after
	/// each switch.
	/// </summary>
	public GameObject levelSelectionPanel;
	public GameObject weaponSelectionPanel;
	public GameObject loadingPanel;

	public Text weaponNameText;
	public GameObject energyAnim;
	/// <summary>
	/// Holds purchase buttons for weapons 1 to 11 of the shared order; index 0 is MP5, because
	/// M1911 has no buy button here.
	/// </summary>
	public GameObject[] buyButton;
	/// <summary>
	/// Indexed like weapons, from M1911 at 0 to MSR at 11. Each element must carry a Toggle
	/// component, because GetComponent&lt;Toggle&gt;() is dereferenced without a check.
	/// </summary>
	public GameObject[] equipToggle;
	/// <summary>
	/// Weapon models in the fixed order M1911, MP5, AK47, Shotgun, M4, C46, MK16, AS50, S32A,
	/// KSR29, DragonOv, MSR, which the name switches below index into.
	/// </summary>
	public GameObject[] weapons;
	/// <summary>
	/// Panels hidden on enable and when a weapon is browsed, and shown only by _UpgradeButton.
	/// </summary>
	public GameObject[] upgradedPanels;

	/// <summary>
	/// Scratch copy of the toggle state read inside the equip handlers; each case writes it and
	/// reads it straight back, so no value is carried between calls.
	/// </summary>
	private bool isOn;

	/// <summary>
	/// Hides the upgrade panels before InitWeapons runs, so each time the screen opens it starts in
	/// browse mode with the stored selection.
	/// </summary>
	private void OnEnable()
	{
		foreach(GameObject panel in upgradedPanels)
		{
			panel.SetActive(false);
		}
		
		InitWeapons();
	}

	/// <summary>
	/// Clears every model so that a later enable starts with none shown; with no matching name,
	/// InitWeapons leaves them all hidden.
	/// </summary>
	private void OnDisable()
	{
		HideAllWeapons();
	}

	/// <summary>
	/// The three panels are switched off before the target is switched on. The target is one of
	/// them, so the reverse order would hide it again.
	/// </summary>
	void ShowPanel(GameObject panelToShow)
	{
		levelSelectionPanel.SetActive(false);
		weaponSelectionPanel.SetActive(false);
		loadingPanel.SetActive(false);
		panelToShow.SetActive(true);
	}

	void HideAllWeapons()
	{
		foreach(GameObject weapon in weapons)
		{
			weapon.SetActive(false);
		}
	}

	/// <summary>
	/// Rebuilds the whole screen from PlayerPrefs, in three passes: show the selected model, show
	/// either a buy button or an equip toggle, then set the state of each toggle.
	/// </summary>
	void InitWeapons()
	{
		weaponNameText.text = PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE");

		// An unknown stored name matches no case, so the models stay as they were. Each case hides
		// all models first, so exactly one is active afterwards.
		switch (PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE"))
		{
			case "M1911":
				HideAllWeapons();
				weapons[0].SetActive(true);
				break;

			case "MP5":
				HideAllWeapons();
				weapons[1].SetActive(true);
				break;

			case "AK47":
				HideAllWeapons();
				weapons[2].SetActive(true);
				break;

			case "Shotgun":
				HideAllWeapons();
				weapons[3].SetActive(true);
				break;

			case "M4":
				HideAllWeapons();
				weapons[4].SetActive(true);
				break;

			case "C46":
				HideAllWeapons();
				weapons[5].SetActive(true);
				break;

			case "MK16":
				HideAllWeapons();
				weapons[6].SetActive(true);
				break;

			case "AS50":
				HideAllWeapons();
				weapons[7].SetActive(true);
				break;

			case "S32A":
				HideAllWeapons();
				weapons[8].SetActive(true);
				break;

			case "KSR29":
				HideAllWeapons();
				weapons[9].SetActive(true);
				break;

			case "DragonOv":
				HideAllWeapons();
				weapons[10].SetActive(true);
				break;

			case "MSR":
				HideAllWeapons();
				weapons[11].SetActive(true);
				break;
		}

		// An ownership flag of 1 hides the weapon's buy button and shows its equip toggle; any
		// other value does the reverse. For example, MP5 at 1 turns off buyButton[0] and turns on
		// equipToggle[1]. M1911 has no check, so equipToggle[0] keeps the visibility it already
		// has.
		if (PlayerPrefs.GetInt("MP5").Equals(1))
		{
			buyButton[0].SetActive(false);
			equipToggle[1].SetActive(true);
		}

		else
		{
			buyButton[0].SetActive(true);
			equipToggle[1].SetActive(false);
		}

		if (PlayerPrefs.GetInt("AK47").Equals(1))
		{
			buyButton[1].SetActive(false);
			equipToggle[2].SetActive(true);
		}

		else
		{
			buyButton[1].SetActive(true);
			equipToggle[2].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Shotgun").Equals(1))
		{
			buyButton[2].SetActive(false);
			equipToggle[3].SetActive(true);
		}

		else
		{
			buyButton[2].SetActive(true);
			equipToggle[3].SetActive(false);
		}

		if (PlayerPrefs.GetInt("M4").Equals(1))
		{
			buyButton[3].SetActive(false);
			equipToggle[4].SetActive(true);
		}

		else
		{
			buyButton[3].SetActive(true);
			equipToggle[4].SetActive(false);
		}

		if (PlayerPrefs.GetInt("C46").Equals(1))
		{
			buyButton[4].SetActive(false);
			equipToggle[5].SetActive(true);
		}

		else
		{
			buyButton[4].SetActive(true);
			equipToggle[5].SetActive(false);
		}

		if (PlayerPrefs.GetInt("MK16").Equals(1))
		{
			buyButton[5].SetActive(false);
			equipToggle[6].SetActive(true);
		}

		else
		{
			buyButton[5].SetActive(true);
			equipToggle[6].SetActive(false);
		}

		if (PlayerPrefs.GetInt("AS50").Equals(1))
		{
			buyButton[6].SetActive(false);
			equipToggle[7].SetActive(true);
		}

		else
		{
			buyButton[6].SetActive(true);
			equipToggle[7].SetActive(false);
		}

		if (PlayerPrefs.GetInt("S32A").Equals(1))
		{
			buyButton[7].SetActive(false);
			equipToggle[8].SetActive(true);
		}

		else
		{
			buyButton[7].SetActive(true);
			equipToggle[8].SetActive(false);
		}

		if (PlayerPrefs.GetInt("KSR29").Equals(1))
		{
			buyButton[8].SetActive(false);
			equipToggle[9].SetActive(true);
		}

		else
		{
			buyButton[8].SetActive(true);
			equipToggle[9].SetActive(false);
		}

		if (PlayerPrefs.GetInt("DragonOv").Equals(1))
		{
			buyButton[9].SetActive(false);
			equipToggle[10].SetActive(true);
		}

		else
		{
			buyButton[9].SetActive(true);
			equipToggle[10].SetActive(false);
		}

		if (PlayerPrefs.GetInt("MSR").Equals(1))
		{
			buyButton[10].SetActive(false);
			equipToggle[11].SetActive(true);
		}

		else
		{
			buyButton[10].SetActive(true);
			equipToggle[11].SetActive(false);
		}

		// Any value but 1 leaves the toggle off. In Unity UI, setting Toggle.isOn to a new value
		// fires its onValueChanged event, so any listener bound to these toggles runs during this
		// pass.
		if (PlayerPrefs.GetInt("M1911Equipped").Equals(1))
		{
			equipToggle[0].GetComponent<Toggle>().isOn = true;
		}

		else
		{
			equipToggle[0].GetComponent<Toggle>().isOn = false;
		}

		if (PlayerPrefs.GetInt("MP5Equipped").Equals(1))
		{
			equipToggle[1].GetComponent<Toggle>().isOn = true;
		}

		else
		{
			equipToggle[1].GetComponent<Toggle>().isOn = false;
		}

		if (PlayerPrefs.GetInt("AK47Equipped").Equals(1))
		{
			equipToggle[2].GetComponent<Toggle>().isOn = true;
		}

		else
		{
			equipToggle[2].GetComponent<Toggle>().isOn = false;
		}

		if (PlayerPrefs.GetInt("ShotgunEquipped").Equals(1))
		{
			equipToggle[3].GetComponent<Toggle>().isOn = true;
		}

		else
		{
			equipToggle[3].GetComponent<Toggle>().isOn = false;
		}

		if (PlayerPrefs.GetInt("M4Equipped").Equals(1))
		{
			equipToggle[4].GetComponent<Toggle>().isOn = true;
		}

		else
		{
			equipToggle[4].GetComponent<Toggle>().isOn = false;
		}

		if (PlayerPrefs.GetInt("C46Equipped").Equals(1))
		{
			equipToggle[5].GetComponent<Toggle>().isOn = true;
		}

		else
		{
			equipToggle[5].GetComponent<Toggle>().isOn = false;
		}

		if (PlayerPrefs.GetInt("MK16Equipped").Equals(1))
		{
			equipToggle[6].GetComponent<Toggle>().isOn = true;
		}

		else
		{
			equipToggle[6].GetComponent<Toggle>().isOn = false;
		}

		if (PlayerPrefs.GetInt("AS50Equipped").Equals(1))
		{
			equipToggle[7].GetComponent<Toggle>().isOn = true;
		}

		else
		{
			equipToggle[7].GetComponent<Toggle>().isOn = false;
		}

		if (PlayerPrefs.GetInt("S32AEquipped").Equals(1))
		{
			equipToggle[8].GetComponent<Toggle>().isOn = true;
		}

		else
		{
			equipToggle[8].GetComponent<Toggle>().isOn = false;
		}

		if (PlayerPrefs.GetInt("KSR29Equipped").Equals(1))
		{
			equipToggle[9].GetComponent<Toggle>().isOn = true;
		}

		else
		{
			equipToggle[9].GetComponent<Toggle>().isOn = false;
		}

		if (PlayerPrefs.GetInt("DragonOvEquipped").Equals(1))
		{
			equipToggle[10].GetComponent<Toggle>().isOn = true;
		}

		else
		{
			equipToggle[10].GetComponent<Toggle>().isOn = false;
		}

		if (PlayerPrefs.GetInt("MSREquipped").Equals(1))
		{
			equipToggle[11].GetComponent<Toggle>().isOn = true;
		}

		else
		{
			equipToggle[11].GetComponent<Toggle>().isOn = false;
		}
	}

	/// <summary>
	/// Called when a weapon is browsed. It closes the upgrade panels and shows only weapons[index],
	/// using the shared order (0 is M1911, 11 is MSR), but it does not change the stored upgrade
	/// selection.
	/// </summary>
	public void _ShowSelectedWeapon(int index)
	{
		foreach (GameObject panel in upgradedPanels)
		{
			panel.SetActive(false);
		}

		HideAllWeapons();
		weapons[index].SetActive(true);
	}

	/// <summary>
	/// Changes only the label; the PlayerPrefs selection and the visible model stay as they are.
	/// </summary>
	public void _ShowSelectedWeaponName(string weaponName)
	{
		weaponNameText.text = weaponName;
	}

	/// <summary>
	/// Run through StartCoroutine. It shows the energy animation, waits 0.5 seconds of scaled game
	/// time, and then switches to the loading panel.
	/// </summary>
	IEnumerator LoadLoadingPanel()
	{
		energyAnim.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		energyAnim.SetActive(false);

		ShowPanel(loadingPanel);
	}

	/// <summary>
	/// Starting costs 5 ENERGY. With 7 the balance becomes 2 and the loading sequence begins. With
	/// 4 nothing is spent and the main menu's shop opens.
	/// </summary>
	public void _StartButton()
	{
		MusicController.Instance.PlayButtonSound();

		// The text is refreshed right after the deduction, so the new energy count shows while the
		// 0.5 second animation plays.
		if (PlayerPrefs.GetInt("ENERGY") >= 5)
		{
			PlayerPrefs.SetInt("ENERGY", PlayerPrefs.GetInt("ENERGY") - 5);
			MainMenuManager.Instance.UpdateText();
			StartCoroutine(LoadLoadingPanel());
		}

		else
		{
			MainMenuManager.Instance._ShopButton();
		}		
	}

	/// <summary>
	/// Stores the chosen name first, so that InitWeapons reads it back and switches the model and
	/// label to that weapon.
	/// </summary>
	public void _UpgradeButton(string weaponName)
	{
		MusicController.Instance.PlayButtonSound();

		PlayerPrefs.SetString("SELECTEDWEAPONFORUPGRADE", weaponName);

		// This reverses the hiding done in OnEnable and _ShowSelectedWeapon, and it is the only
		// place the upgrade panels are turned on.
		foreach (GameObject panel in upgradedPanels)
		{
			panel.SetActive(true);
		}

		InitWeapons();
		// Runs after the new name is written to PlayerPrefs, so the upgrade manager refreshes with
		// the current selection.
		WeaponUpgradeManager.Instance.OnEnable();
	}

	/// <summary>
	/// Copies the current state of the named weapon's toggle into "&lt;name&gt;Equipped", for
	/// example "AK47Equipped" from equipToggle[2]. It reads the toggle after the change, so it must
	/// be called once the toggle has switched. Other weapons' flags are not cleared, so more than
	/// one can be 1. An unknown name writes nothing.
	/// </summary>
	public void _EquipButton(string weaponName)
	{
		MusicController.Instance.PlayButtonSound();

		switch (weaponName)
		{
			case "M1911":
				isOn = equipToggle[0].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 1);
				}
				else
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 0);
				}
				break;

			case "MP5":
				isOn = equipToggle[1].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 1);
				}
				else
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 0);
				}
				break;

			case "AK47":
				isOn = equipToggle[2].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 1);
				}
				else
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 0);
				}
				break;

			case "Shotgun":
				isOn = equipToggle[3].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 1);
				}
				else
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 0);
				}
				break;

			case "M4":
				isOn = equipToggle[4].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 1);
				}
				else
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 0);
				}
				break;

			case "C46":
				isOn = equipToggle[5].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 1);
				}
				else
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 0);
				}
				break;

			case "MK16":
				isOn = equipToggle[6].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 1);
				}
				else
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 0);
				}
				break;

			case "AS50":
				isOn = equipToggle[7].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 1);
				}
				else
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 0);
				}
				break;

			case "S32A":
				isOn = equipToggle[8].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 1);
				}
				else
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 0);
				}
				break;

			case "KSR29":
				isOn = equipToggle[9].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 1);
				}
				else
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 0);
				}
				break;

			case "DragonOv":
				isOn = equipToggle[10].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 1);
				}
				else
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 0);
				}
				break;

			case "MSR":
				isOn = equipToggle[11].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 1);
				}
				else
				{
					PlayerPrefs.SetInt(weaponName + "Equipped", 0);
				}
				break;
		}
	}

	/// <summary>
	/// This overload counts from 1, so case n reads equipToggle[n - 1]. The key is the number
	/// itself followed by "Equipped": index 3 reads equipToggle[2] and writes "3Equipped". Indices
	/// outside 1 to 12 do nothing.
	/// </summary>
	public void _EquipButton(int index)
	{
		MusicController.Instance.PlayButtonSound();

		switch (index)
		{
			case 1:
				isOn = equipToggle[0].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					// Only the "on" branch updates SELECTEDWEAPON, so turning a toggle off leaves
					// the previous selection stored.
					PlayerPrefs.SetInt(index + "Equipped", 1);
					PlayerPrefs.SetInt("SELECTEDWEAPON", index);
				}
				else
				{
					PlayerPrefs.SetInt(index + "Equipped", 0);
				}
				break;

			case 2:
				isOn = equipToggle[1].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(index + "Equipped", 1);
					PlayerPrefs.SetInt("SELECTEDWEAPON", index);
				}
				else
				{
					PlayerPrefs.SetInt(index + "Equipped", 0);
				}
				break;

			case 3:
				isOn = equipToggle[2].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(index + "Equipped", 1);
					PlayerPrefs.SetInt("SELECTEDWEAPON", index);
				}
				else
				{
					PlayerPrefs.SetInt(index + "Equipped", 0);
				}
				break;

			case 4:
				isOn = equipToggle[3].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(index + "Equipped", 1);
					PlayerPrefs.SetInt("SELECTEDWEAPON", index);
				}
				else
				{
					PlayerPrefs.SetInt(index + "Equipped", 0);
				}
				break;

			case 5:
				isOn = equipToggle[4].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(index + "Equipped", 1);
					PlayerPrefs.SetInt("SELECTEDWEAPON", index);
				}
				else
				{
					PlayerPrefs.SetInt(index + "Equipped", 0);
				}
				break;

			case 6:
				isOn = equipToggle[5].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(index + "Equipped", 1);
					PlayerPrefs.SetInt("SELECTEDWEAPON", index);
				}
				else
				{
					PlayerPrefs.SetInt(index + "Equipped", 0);
				}
				break;

			case 7:
				isOn = equipToggle[6].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(index + "Equipped", 1);
					PlayerPrefs.SetInt("SELECTEDWEAPON", index);
				}
				else
				{
					PlayerPrefs.SetInt(index + "Equipped", 0);
				}
				break;

			case 8:
				isOn = equipToggle[7].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(index + "Equipped", 1);
					PlayerPrefs.SetInt("SELECTEDWEAPON", index);
				}
				else
				{
					PlayerPrefs.SetInt(index + "Equipped", 0);
				}
				break;

			case 9:
				isOn = equipToggle[8].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(index + "Equipped", 1);
					PlayerPrefs.SetInt("SELECTEDWEAPON", index);
				}
				else
				{
					PlayerPrefs.SetInt(index + "Equipped", 0);
				}
				break;

			case 10:
				isOn = equipToggle[9].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(index + "Equipped", 1);
					PlayerPrefs.SetInt("SELECTEDWEAPON", index);
				}
				else
				{
					PlayerPrefs.SetInt(index + "Equipped", 0);
				}
				break;

			case 11:
				isOn = equipToggle[10].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(index + "Equipped", 1);
					PlayerPrefs.SetInt("SELECTEDWEAPON", index);
				}
				else
				{
					PlayerPrefs.SetInt(index + "Equipped", 0);
				}
				break;

			case 12:
				isOn = equipToggle[11].GetComponent<Toggle>().isOn;
				if (isOn)
				{
					PlayerPrefs.SetInt(index + "Equipped", 1);
					PlayerPrefs.SetInt("SELECTEDWEAPON", index);
				}
				else
				{
					PlayerPrefs.SetInt(index + "Equipped", 0);
				}
				break;
		}
	}

	/// <summary>
	/// Each case checks one balance with &gt;=, deducts the price, sets the ownership flag to 1 and
	/// swaps the buy button for the equip toggle. With 1200 CASH, buying MP5 for 1000 leaves 200;
	/// with 900 CASH the shop opens and nothing changes. An unknown name does nothing.
	/// </summary>
	public void _BuyButton(string weaponName)
	{
		MusicController.Instance.PlayButtonSound();

		switch (weaponName)
		{
			case "MP5":
				if (PlayerPrefs.GetInt("CASH") >= 1000)
				{
					// InitWeapons reads this flag to keep the purchase on later visits. The button
					// swap below updates the screen at once, without a rebuild.
					PlayerPrefs.SetInt("MP5", 1);
					PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1000);
					MainMenuManager.Instance.UpdateText();

					buyButton[0].SetActive(false);
					equipToggle[1].SetActive(true);

					// Counts successful purchases only; the else branch leaves GUNSBOUGHT
					// untouched.
					PlayerPrefs.SetInt("GUNSBOUGHT", PlayerPrefs.GetInt("GUNSBOUGHT") + 1);
				}

				else
				{
					// A short balance sends the player to the main menu shop, with no message and
					// no change to any key.
					MainMenuManager.Instance._ShopButton();
				}
				break;

			case "AK47":
				if (PlayerPrefs.GetInt("CASH") >= 1500)
				{
					PlayerPrefs.SetInt("AK47", 1);
					PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1500);
					MainMenuManager.Instance.UpdateText();

					buyButton[1].SetActive(false);
					equipToggle[2].SetActive(true);

					PlayerPrefs.SetInt("GUNSBOUGHT", PlayerPrefs.GetInt("GUNSBOUGHT") + 1);
				}

				else
				{
					MainMenuManager.Instance._ShopButton();
				}
				break;

			case "Shotgun":
				if (PlayerPrefs.GetInt("CASH") >= 1800)
				{
					PlayerPrefs.SetInt("Shotgun", 1);
					PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1800);
					MainMenuManager.Instance.UpdateText();

					buyButton[2].SetActive(false);
					equipToggle[3].SetActive(true);

					PlayerPrefs.SetInt("GUNSBOUGHT", PlayerPrefs.GetInt("GUNSBOUGHT") + 1);
				}

				else
				{
					MainMenuManager.Instance._ShopButton();
				}
				break;

			case "M4":
				// M4, MK16, KSR29 and MSR are priced in GOLD (120, 180, 150 and 220), while the
				// other weapons cost CASH.
				if (PlayerPrefs.GetInt("GOLD") >= 120)
				{
					PlayerPrefs.SetInt("M4", 1);
					PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 120);
					MainMenuManager.Instance.UpdateText();

					buyButton[3].SetActive(false);
					equipToggle[4].SetActive(true);

					PlayerPrefs.SetInt("GUNSBOUGHT", PlayerPrefs.GetInt("GUNSBOUGHT") + 1);
				}

				else
				{
					MainMenuManager.Instance._ShopButton();
				}
				break;

			case "C46":
				if (PlayerPrefs.GetInt("CASH") >= 3000)
				{
					PlayerPrefs.SetInt("C46", 1);
					PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 3000);
					MainMenuManager.Instance.UpdateText();

					buyButton[4].SetActive(false);
					equipToggle[5].SetActive(true);

					PlayerPrefs.SetInt("GUNSBOUGHT", PlayerPrefs.GetInt("GUNSBOUGHT") + 1);
				}

				else
				{
					MainMenuManager.Instance._ShopButton();
				}
				break;

			case "MK16":
				if (PlayerPrefs.GetInt("GOLD") >= 180)
				{
					PlayerPrefs.SetInt("MK16", 1);
					PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 180);
					MainMenuManager.Instance.UpdateText();

					buyButton[5].SetActive(false);
					equipToggle[6].SetActive(true);

					PlayerPrefs.SetInt("GUNSBOUGHT", PlayerPrefs.GetInt("GUNSBOUGHT") + 1);
				}

				else
				{
					MainMenuManager.Instance._ShopButton();
				}
				break;

			case "AS50":
				if (PlayerPrefs.GetInt("CASH") >= 2500)
				{
					PlayerPrefs.SetInt("AS50", 1);
					PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 2500);
					MainMenuManager.Instance.UpdateText();

					buyButton[6].SetActive(false);
					equipToggle[7].SetActive(true);

					PlayerPrefs.SetInt("GUNSBOUGHT", PlayerPrefs.GetInt("GUNSBOUGHT") + 1);
				}

				else
				{
					MainMenuManager.Instance._ShopButton();
				}
				break;

			case "S32A":
				if (PlayerPrefs.GetInt("CASH") >= 3000)
				{
					PlayerPrefs.SetInt("S32A", 1);
					PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 3000);
					MainMenuManager.Instance.UpdateText();

					buyButton[7].SetActive(false);
					equipToggle[8].SetActive(true);

					PlayerPrefs.SetInt("GUNSBOUGHT", PlayerPrefs.GetInt("GUNSBOUGHT") + 1);
				}

				else
				{
					MainMenuManager.Instance._ShopButton();
				}
				break;

			case "KSR29":
				if (PlayerPrefs.GetInt("GOLD") >= 150)
				{
					PlayerPrefs.SetInt("KSR29", 1);
					PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 150);
					MainMenuManager.Instance.UpdateText();

					buyButton[8].SetActive(false);
					equipToggle[9].SetActive(true);

					PlayerPrefs.SetInt("GUNSBOUGHT", PlayerPrefs.GetInt("GUNSBOUGHT") + 1);
				}

				else
				{
					MainMenuManager.Instance._ShopButton();
				}
				break;

			case "DragonOv":
				if (PlayerPrefs.GetInt("CASH") >= 4000)
				{
					PlayerPrefs.SetInt("DragonOv", 1);
					PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 4000);
					MainMenuManager.Instance.UpdateText();

					buyButton[9].SetActive(false);
					equipToggle[10].SetActive(true);

					PlayerPrefs.SetInt("GUNSBOUGHT", PlayerPrefs.GetInt("GUNSBOUGHT") + 1);
				}

				else
				{
					MainMenuManager.Instance._ShopButton();
				}
				break;

			case "MSR":
				if (PlayerPrefs.GetInt("GOLD") >= 220)
				{
					PlayerPrefs.SetInt("MSR", 1);
					PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 220);
					MainMenuManager.Instance.UpdateText();

					buyButton[10].SetActive(false);
					equipToggle[11].SetActive(true);

					PlayerPrefs.SetInt("GUNSBOUGHT", PlayerPrefs.GetInt("GUNSBOUGHT") + 1);
				}

				else
				{
					MainMenuManager.Instance._ShopButton();
				}
				break;
		}
	}

	/// <summary>
	/// Goes back to the level list through ShowPanel, which also hides this screen's panel and the
	/// loading panel.
	/// </summary>
	public void _BackToLevelSelectionButton()
	{
		MusicController.Instance.PlayButtonSound();
		ShowPanel(levelSelectionPanel);
	}
}
