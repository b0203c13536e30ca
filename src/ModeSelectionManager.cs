/*
 * Unlocks and opens game modes. On each enable it marks mode 1 unlocked and hides the lock image
 * of each mode whose MODE key is 1; a mode button saves SELECTEDMODEINDEX before switching to
 * level selection.
 */
using UnityEngine;

public class ModeSelectionManager : MonoBehaviour
{
    public GameObject modeSelectionPanel;
    public GameObject levelSelectionPanel;

    public GameObject[] modes;

    private void OnEnable()
    {
        InitModes();
    }

    private void InitModes()
    {
        // This is written before the loop, so modes[0] always loses its lock image, even on a new
        // install.
        PlayerPrefs.SetInt("MODE-1", 1);

        // Mode i (modes[i - 1]) loses its lock image once MODE-i is 1.
        for (int i = 1; i <= modes.Length; i++)
        {
            if (PlayerPrefs.GetInt("MODE-" + i).Equals(1))
            {
                modes[i - 1].transform.Find("LockImage").gameObject.SetActive(false);
            }
        }
    }

    private void ShowPanel(GameObject panelToShow)
    {
        modeSelectionPanel.SetActive(false);
        levelSelectionPanel.SetActive(false);

        panelToShow.SetActive(true);
    }

    public void _ModeButton(int index)
    {
        MusicController.Instance.PlayButtonSound();
        // The index is saved before ShowPanel activates level selection, so code there that reads
        // the key on enable sees this mode.
        PlayerPrefs.SetInt("SELECTEDMODEINDEX", index);
        ShowPanel(levelSelectionPanel);
        CallAndroidUtil.GetInstance.CallAndroid("chaping", new object[0]);
    }

    public void _OpenURLButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame");
    }
}
