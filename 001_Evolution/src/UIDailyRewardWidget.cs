/*
 * Shows one day of the daily reward. setReward fills the labels, and the four state methods call
 * one helper that chooses which of three frames and which of two marks are visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDailyRewardWidget : MonoBehaviour
{
    public int day;
    public GameObject frame_ac;
    public GameObject frame_in;
    public GameObject frame_br;
    public Color colorTaken;
    public Color colorCurrent;
    public Color colorNext;
    public Color colorBreak;
    public Text dayText;
    public Text valueText;
    public Image rewardImage;
    public GameObject checkMark;
    public GameObject crossMark;

    public void setReward(UIDailyReward.DailyRewardStruct inReward)
    {
        // The label uses this widget's day field, not inReward; with day 3 it shows "Day 3"
        // whatever is passed.
        dayText.text = "Day " + day;
        valueText.text = inReward.rewardValue.ToString();
    }

    /// <summary>
    /// Today's reward, waiting to be taken.
    /// </summary>
    public void setClicked() => setState(frame_ac, null);

    /// <summary>
    /// The next reward.
    /// </summary>
    public void setSelected() => setState(frame_in, null);

    /// <summary>
    /// Taken.
    /// </summary>
    public void setNeutral() => setState(frame_in, checkMark);

    /// <summary>
    /// Out of reach during the break.
    /// </summary>
    public void setDisabled() => setState(frame_br, crossMark);

    /// <summary>
    /// Shows exactly the frame equal to inFrame and at most the mark equal to inMark. With null, as
    /// setSelected passes, both marks are hidden.
    /// </summary>
    private void setState(GameObject inFrame, GameObject inMark)
    {
        foreach (GameObject frame in new[] { frame_ac, frame_in, frame_br })
            frame.SetActive(frame == inFrame);
        checkMark.SetActive(checkMark == inMark);
        crossMark.SetActive(crossMark == inMark);
    }
}
