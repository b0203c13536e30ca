/*
 * Fills the profile panel from PlayerPrefs each time it is enabled, showing the saved name and
 * counters for kills, deaths, headshots, guns bought and items bought; an edited name is saved
 * back under PLAYERNAME.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerProfile : MonoBehaviour
{
    public InputField name;
    public Text kills;
    public Text playerDeath;
    public Text headShots;
    public Text gunsBought;
    public Text itemsBought;

    private void OnEnable()
    {
        // Missing keys show an empty name and 0 for each counter.
        name.text = PlayerPrefs.GetString("PLAYERNAME");
        kills.text = PlayerPrefs.GetInt("KILLS").ToString();
        playerDeath.text = PlayerPrefs.GetInt("PLAYERDEATH").ToString();
        headShots.text = PlayerPrefs.GetInt("TOTALHEADSHOTS").ToString();
        gunsBought.text = PlayerPrefs.GetInt("GUNSBOUGHT").ToString();
        itemsBought.text = PlayerPrefs.GetInt("ITEMSBOUGHT").ToString();
    }

    public void _SetPlayerName(string name)
    {
        PlayerPrefs.SetString("PLAYERNAME", name);
    }
}
