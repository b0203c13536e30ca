/*
 * On Awake, shows only the level object for the selected level and prepares the GameManager for
 * it. Every entry in levels is hidden first, then one is chosen by subtracting the mode's first
 * level number from SELECTEDLEVELINDEX. The player is moved to the object named StartingPoint, and
 * the enemy target is set from the level's position within its group of ten. GameManager.Instance
 * must already exist when this runs.
 */
using UnityEngine;

public class LevelLoadingManager : MonoBehaviour {

    public GameObject[] levels;

    private int currentLevel;

    private void Awake () {
        HideAllLevels();

        switch (PlayerPrefs.GetInt("SELECTEDMODEINDEX"))
        {
            case 1:
                // Mode 1 covers indices 1–10, mode 2 covers 11–20 and mode 3 covers 21–30, each
                // mapped to slots 0–9. For example, level 13 in mode 2 opens levels[2], the same
                // slot as level 3 in mode 1.
                levels[PlayerPrefs.GetInt("SELECTEDLEVELINDEX") - 1].SetActive(true);
                break;
            case 2:
                levels[PlayerPrefs.GetInt("SELECTEDLEVELINDEX") - 11].SetActive(true);
                break;
            case 3:
                levels[PlayerPrefs.GetInt("SELECTEDLEVELINDEX") - 21].SetActive(true);
                break;
            default:
                break;
        }

        
        // GameObject.Find searches only active objects, so it must come after the activation
        // above; the hidden levels' starting points are then skipped.
        GameManager.Instance.fpsPlayer.transform.position = GameObject.Find("StartingPoint").transform.position;

        currentLevel = PlayerPrefs.GetInt("SELECTEDLEVELINDEX");

        // Levels ten apart share an enemy count, so 3, 13 and 23 each need 10 kills. Any other
        // index leaves totalEnemies unchanged.
        switch(currentLevel)
        {
            case 1:
            case 11:
            case 21:
                GameManager.Instance.totalEnemies = 3;
                break;

            case 2:
            case 12:
            case 22:
                GameManager.Instance.totalEnemies = 6;
                break;

            case 3:
            case 13:
            case 23:
                GameManager.Instance.totalEnemies = 10;
                break;

            case 4:
            case 14:
            case 24:
                GameManager.Instance.totalEnemies = 12;
                break;

            case 5:
            case 15:
            case 25:
                GameManager.Instance.totalEnemies = 14;
                break;
            case 6:
            case 16:
            case 26:
                GameManager.Instance.totalEnemies = 16;
                break;
            case 7:
            case 17:
            case 27:
                GameManager.Instance.totalEnemies = 18;
                break;
            case 8:
            case 18:
            case 28:
                GameManager.Instance.totalEnemies = 20;
                break;
            case 9:
            case 19:
            case 29:
                GameManager.Instance.totalEnemies = 23;
                break;
            case 10:
            case 20:
            case 30:
                GameManager.Instance.totalEnemies = 25;
                break;
        }

        // Redraws the kill counter as 0/N now that the enemy target is known.
        GameManager.Instance.UpdateText();
	}
	
    public void HideAllLevels()
    {
        foreach(GameObject level in levels)
        {
            level.SetActive(false);
        }
    }

}
