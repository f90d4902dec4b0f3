using UnityEngine;
using UnityEngine.UI;

public class UIIncubatorWidget : MonoBehaviour
{
    /// <summary>
    /// incubatorIndex is set per instance and defaults to 0 when left unassigned.
    /// </summary>
    public int incubatorIndex;
    public Image eggImage;
    public Text timerText;
    public GameObject boostImage;
    public GameObject readyImage;
    public GameObject frameLock;
}
