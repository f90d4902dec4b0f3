using UnityEngine;
using UnityEngine.UI;

public class UIDailyRewardWidget : MonoBehaviour
{
    /// <summary>
    /// Each widget's day is set per instance; unassigned colors default to fully transparent black.
    /// </summary>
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
}
