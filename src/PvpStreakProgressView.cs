using TMPro;
using UnityEngine;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// The streak on a tower: the hearts left before demotion (the activity's DemotionLossCount less
/// the info's losses) and the time left to start the next battle. Without a streak expiration the
/// timer is hidden. The tower screen swaps the timer for Victory or Out of Time while it animates.
/// </summary>
public class PvpStreakProgressView : MonoBehaviour
{
    public TextMeshProUGUI heartsText;
    public CountdownTimerDisplay timer;

    public static LocalizedString HEARTS_FORMAT = LocalizedString.Create("STREAK_HEARTS_FORMAT", "{0}/{1}");
    public static LocalizedString STREAK_TIMER_FORMAT = LocalizedString.Create("STREAK_TIMER_FORMAT", "Next battle in {0}");
    public static LocalizedString VICTORY = LocalizedString.Create("STREAK_VICTORY", "Victory");
    public static LocalizedString OUT_OF_TIME = LocalizedString.Create("STREAK_OUT_OF_TIME", "Out of Time");

    /// <summary>
    /// animate is accepted for the callers that slide the hearts; the values are set at once.
    /// </summary>
    public void Setup(PvpActivity activity, PvpActivityInfo info, bool animate = false)
    {
        int heartsLeft = Mathf.Max(0, activity.DemotionLossCount - info.Losses);
        heartsText.text = string.Format(HEARTS_FORMAT, heartsLeft, activity.DemotionLossCount);

        if (info.StreakExpirationTime != null)
        {
            timer.gameObject.SetActive(true);
            timer.enabled = true;
            timer.formatString = STREAK_TIMER_FORMAT;
            timer.SetupWithTargetDateTime(info.StreakExpirationTime.ToDateTime());
        }
        else
        {
            timer.gameObject.SetActive(false);
        }
    }

    public void SetTimerToVictory()
    {
        ShowTimerText(VICTORY);
    }

    public void SetTimerToOutOfTime()
    {
        ShowTimerText(OUT_OF_TIME);
    }

    /// <summary>
    /// Stops the countdown so the text stays until the next Setup.
    /// </summary>
    void ShowTimerText(string text)
    {
        timer.gameObject.SetActive(true);
        timer.enabled = false;
        timer.GetComponent<TextMeshProUGUI>().text = text;
    }
}
