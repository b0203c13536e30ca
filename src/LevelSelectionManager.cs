/*
 * Drives the level-selection panel. Each time it is enabled, it hides the next button, clears lock
 * images for unlocked levels and shows one of three ten-level panels, chosen by the saved mode
 * index. A level button stores SELECTEDLEVELINDEX, sets the mission text for that level and
 * reveals the next button, which then switches to the weapon-selection panel. Progress lives only
 * in PlayerPrefs keys that the mode and menu screens also use.
 */
using UnityEngine;

public class LevelSelectionManager : MonoBehaviour
{
    public GameObject modeSelectionPanel;
    public GameObject levelSelectionPanel;
    public GameObject weaponSelectionPanel;

    public GameObject level1_10Panel;
    public GameObject level11_20Panel;
    public GameObject level21_30Panel;

    public GameObject[] levels;
    public GameObject nextButton;
    public GameObject missionInfoText;
    public TextTyper textTyper;

    private void OnEnable()
    {
        // The next button stays hidden until _LevelButton runs, so weapon selection cannot be
        // reached before a level is chosen.
        nextButton.SetActive(false);
        InitLevels();
    }

    private void InitLevels()
    {
        // Runs from 2 up to levels.Length, so level i (levels[i - 1]) loses its lock image once
        // LEVEL-i is 1; levels[0] is left as it is. An empty array skips the loop.
        for (int i = 2; i <= levels.Length; i++)
        {
            if (PlayerPrefs.GetInt("LEVEL-" + i).Equals(1))
            {
                levels[i - 1].transform.Find("LockImage").gameObject.SetActive(false);
            }
        }

        // This is written after the loop, so it marks level 1 unlocked for later reads rather than
        // affecting this pass.
        PlayerPrefs.SetInt("LEVEL-1", 1);

        // Modes 1, 2 and 3 show levels 1-10, 11-20 and 21-30; any other value, including 0 for a
        // missing key, leaves all three panels as they were.
        switch (PlayerPrefs.GetInt("SELECTEDMODEINDEX"))
        {
            case 1:
                level1_10Panel.SetActive(true);
                level11_20Panel.SetActive(false);
                level21_30Panel.SetActive(false);
                break;
            case 2:
                level1_10Panel.SetActive(false);
                level11_20Panel.SetActive(true);
                level21_30Panel.SetActive(false);
                break;
            case 3:
                level1_10Panel.SetActive(false);
                level11_20Panel.SetActive(false);
                level21_30Panel.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Hides the three selection panels and then activates the target, so passing one of them still
    /// leaves it visible.
    /// </summary>
    private void ShowPanel(GameObject panelToShow)
    {
        modeSelectionPanel.SetActive(false);
        levelSelectionPanel.SetActive(false);
        weaponSelectionPanel.SetActive(false);

        panelToShow.SetActive(true);
    }

    public void _LevelButton(int index)
    {
        MusicController.Instance.PlayButtonSound();
        PlayerPrefs.SetInt("SELECTEDLEVELINDEX", index);

        // Disabling before the message changes and enabling after it means TextTyper's OnEnable
        // runs again with the new text already set.
        textTyper.enabled = false;
        missionInfoText.SetActive(true);
        // Levels ten apart share a message; for example, index 14 hits case 14 and gets the count
        // 12. An index outside 1-30 keeps the previous message.
        switch (index)
        {
            case 1:
            case 11:
            case 21:
                textTyper.message = "3 敌人正向你靠近，要小心.";
                break;
            case 2:
            case 12:
            case 22:
                textTyper.message = "6 敌人正向你靠近，要小心.";
                break;
            case 3:
            case 13:
            case 23:
                textTyper.message = "10 敌人正向你靠近，要小心.";
                break;
            case 4:
            case 14:
            case 24:
                textTyper.message = "12 敌人正向你靠近，要小心.";
                break;
            case 5:
            case 15:
            case 25:
                textTyper.message = "14 敌人正向你靠近，要小心.";
                break;
            case 6:
            case 16:
            case 26:
                textTyper.message = "16 敌人正向你靠近，要小心.";
                break;
            case 7:
            case 17:
            case 27:
                textTyper.message = "18 敌人正向你靠近，要小心.";
                break;
            case 8:
            case 18:
            case 28:
                textTyper.message = "20 敌人正向你靠近，要小心.";
                break;
            case 9:
            case 19:
            case 29:
                textTyper.message = "23 敌人正向你靠近，要小心.";
                break;
            case 10:
            case 20:
            case 30:
                textTyper.message = "25 敌人正向你靠近，要小心.";
                break;
        }
        textTyper.enabled = true;

        nextButton.SetActive(true);
    }

    public void _NextButton()
    {
        ShowPanel(weaponSelectionPanel);
    }

    public void _BackToModeSelectionButton()
    {
        ShowPanel(modeSelectionPanel);
        CallAndroidUtil.GetInstance.CallAndroid("chaping", new object[0]);
    }
}
