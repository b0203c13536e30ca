/*
 * Runs a six-day login reward cycle stored in PlayerPrefs, where each DAY0n key holds 0 (marker
 * and button hidden), 1 (claimable) or -1 (claimed). Awake seeds day one on the first run.
 * CheckDay then marks the day named by NEXTDAY claimable once at least a whole day has passed
 * since the saved PLAYDATE. ToggleGameObjects mirrors the six keys onto their marker and button
 * objects. The claim button pays out the first claimable day, points NEXTDAY at the following day,
 * and after day six returns every day to 0 with NEXTDAY back at 1.
 */
using System;
using UnityEngine;

public class DailyRewardManager : MonoBehaviour
{

    /// <summary>
    /// The n-th marker and the n-th button belong to key DAY0n; the claim handler and
    /// ToggleGameObjects assume this pairing.
    /// </summary>
    public GameObject day01Received, day02Received, day03Received, day04Received,
        day05Received, day06Received;
    public GameObject day01ReceiveButton, day02ReceiveButton, day03ReceiveButton, day04ReceiveButton,
        day05ReceiveButton, day06ReceiveButton;

    /// <summary>
    /// Holds the current time as text, in the same format that CheckDay parses back from PLAYDATE.
    /// </summary>
    private string updatedDate;

    private void Awake()
    {
        // GetInt returns 0 for a missing key, so this branch runs only on the first launch and
        // makes day one claimable without waiting a day.
        if(PlayerPrefs.GetInt("FIRSTTIMEREWARD").Equals(0))
        {
            PlayerPrefs.SetInt("FIRSTTIMEREWARD", 1);
            PlayerPrefs.SetInt("DAY01", 1);
        }


        // CheckDay must run before ToggleGameObjects, so a day unlocked during this Awake already
        // shows its button.
        CheckDay();
        ToggleGameObjects();
    }

    private void ToggleGameObjects()
    {
        // State 1 switches only the button on; the marker keeps whatever state it already had in
        // the scene. State -1 shows the marker and hides the button.
        switch (PlayerPrefs.GetInt("DAY01"))
        {
            // A stored value other than 0, 1 or -1 matches no case and leaves both objects as the
            // scene set them.
            case 0:
                day01ReceiveButton.SetActive(false);
                day01Received.SetActive(false);
                break;

            case 1:
                day01ReceiveButton.SetActive(true);
                break;

            case -1:
                day01Received.SetActive(true);
                day01ReceiveButton.SetActive(false);
                break;
        }

        switch (PlayerPrefs.GetInt("DAY02"))
        {
            case 0:
                day02ReceiveButton.SetActive(false);
                day02Received.SetActive(false);
                break;

            case 1:
                day02ReceiveButton.SetActive(true);
                break;

            case -1:
                day02Received.SetActive(true);
                day02ReceiveButton.SetActive(false);
                break;
        }

        switch (PlayerPrefs.GetInt("DAY03"))
        {
            case 0:
                day03ReceiveButton.SetActive(false);
                day03Received.SetActive(false);
                break;

            case 1:
                day03ReceiveButton.SetActive(true);
                break;

            case -1:
                day03Received.SetActive(true);
                day03ReceiveButton.SetActive(false);
                break;
        }

        switch (PlayerPrefs.GetInt("DAY04"))
        {
            case 0:
                day04ReceiveButton.SetActive(false);
                day04Received.SetActive(false);
                break;

            case 1:
                day04ReceiveButton.SetActive(true);
                break;

            case -1:
                day04Received.SetActive(true);
                day04ReceiveButton.SetActive(false);
                break;
        }

        switch (PlayerPrefs.GetInt("DAY05"))
        {
            case 0:
                day05ReceiveButton.SetActive(false);
                day05Received.SetActive(false);
                break;

            case 1:
                day05ReceiveButton.SetActive(true);
                break;

            case -1:
                day05Received.SetActive(true);
                day05ReceiveButton.SetActive(false);
                break;
        }

        switch (PlayerPrefs.GetInt("DAY06"))
        {
            case 0:
                day06ReceiveButton.SetActive(false);
                day06Received.SetActive(false);
                break;

            case 1:
                day06ReceiveButton.SetActive(true);
                break;

            case -1:
                day06Received.SetActive(true);
                day06ReceiveButton.SetActive(false);
                break;
        }
    }
    /// <summary>
    /// TimeSpan.Days counts only whole days, so the gap must be at least 24 hours: if the date was
    /// saved at 22:00 and the game opens the next day at 09:00, the gap is 11 hours, Days is 0 and
    /// nothing unlocks. PLAYDATE is rewritten only when this check passes or on the very first run,
    /// so the 24 hours run from the last unlock and not from the last launch.
    /// </summary>
    private void CheckDay()
    {
        if(PlayerPrefs.HasKey("PLAYDATE"))
        {
            string saveDate = PlayerPrefs.GetString("PLAYDATE");
            // The text is parsed with the current culture, the same culture Convert.ToString used
            // when it was written.
            DateTime parsedDate = Convert.ToDateTime(saveDate);
            DateTime currentDate = DateTime.Now;
            if ((currentDate.Subtract(parsedDate).Days >= 1))
            {
                // Before any claim NEXTDAY is unset and reads 0, which matches no case, so only
                // the date is refreshed. If the player has not claimed yet, NEXTDAY is unchanged
                // and the same day is set to 1 again.
                switch (PlayerPrefs.GetInt("NEXTDAY"))
                {
                    case 1:
                        PlayerPrefs.SetInt("DAY01", 1);
                        break;

                    case 2:
                        PlayerPrefs.SetInt("DAY02", 1);
                        break;

                    case 3:
                        PlayerPrefs.SetInt("DAY03", 1);
                        break;

                    case 4:
                        PlayerPrefs.SetInt("DAY04", 1);
                        break;

                    case 5:
                        PlayerPrefs.SetInt("DAY05", 1);
                        break;

                    case 6:
                        PlayerPrefs.SetInt("DAY06", 1);
                        break;
                }

                updatedDate = Convert.ToString(currentDate);
                PlayerPrefs.SetString("PLAYDATE", updatedDate);
            }
        }
        else
        {
            // On the first run this only records the start time; day one was already made
            // claimable in Awake.
            updatedDate = Convert.ToString(DateTime.Now);
            PlayerPrefs.SetString("PLAYDATE", updatedDate);
        }
        
    }

    /// <summary>
    /// Only the first day whose key is 1 is paid, checked from day one to day six. Days one to
    /// three add 200, 300 and 500 CASH, and days four to six add 50, 700 and 1000 GOLD. When no day
    /// is claimable, the sound still plays and the UI is refreshed, but no value changes.
    /// </summary>
    public void _ReceiveDailyRewardButton()
    {
        MusicController.Instance.PlayBonusSound();
        if (PlayerPrefs.GetInt("DAY01").Equals(1))
        {
            PlayerPrefs.SetInt("DAY01", -1);
            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 200);
            PlayerPrefs.SetInt("NEXTDAY", 2);
        }
        else if(PlayerPrefs.GetInt("DAY02").Equals(1))
        {
            PlayerPrefs.SetInt("DAY02", -1);
            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 300);
            PlayerPrefs.SetInt("NEXTDAY", 3);
        }
        else if(PlayerPrefs.GetInt("DAY03").Equals(1))
        {
            PlayerPrefs.SetInt("DAY03", -1);
            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 500);
            PlayerPrefs.SetInt("NEXTDAY", 4);
        }
        else if(PlayerPrefs.GetInt("DAY04").Equals(1))
        {
            PlayerPrefs.SetInt("DAY04", -1);
            PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 50);
            PlayerPrefs.SetInt("NEXTDAY", 5);
        }
        else if(PlayerPrefs.GetInt("DAY05").Equals(1))
        {
            PlayerPrefs.SetInt("DAY05", -1);
            PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 700);
            PlayerPrefs.SetInt("NEXTDAY", 6);
        }
        else if(PlayerPrefs.GetInt("DAY06").Equals(1))
        {
            PlayerPrefs.SetInt("DAY06", -1);
            PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 1000);
            // DAY06 is reset to 0 right after being set to -1, so after the sixth claim every
            // marker and button is hidden until CheckDay unlocks day one again.
            PlayerPrefs.SetInt("DAY01", 0);
            PlayerPrefs.SetInt("DAY02", 0);
            PlayerPrefs.SetInt("DAY03", 0);
            PlayerPrefs.SetInt("DAY04", 0);
            PlayerPrefs.SetInt("DAY05", 0);
            PlayerPrefs.SetInt("DAY06", 0);
            PlayerPrefs.SetInt("NEXTDAY", 1);
        }

        // The objects and the main menu currency text are redrawn from the values just written.
        ToggleGameObjects();
        MainMenuManager.Instance.UpdateText();
    }
}
