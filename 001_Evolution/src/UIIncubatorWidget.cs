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

    /// <summary>
    /// Incubator inIndex of the lab: locked, its egg, the time left while it works, ready once done.
    /// </summary>
    public void Refresh(int inIndex)
    {
        incubatorIndex = inIndex;
        var incubator = Evolution.Managers.GrandManager.Incubator.Incubators[inIndex];
        frameLock.SetActive(incubator.Locked);
        eggImage.gameObject.SetActive(incubator.hasEgg);
        if (incubator.hasEgg)
            eggImage.sprite = GameController.instance.sprites[incubator.SpawningEgg.SpriteName];
        boostImage.SetActive(incubator.IsWorking);
        readyImage.SetActive(incubator.isFinished());
        timerText.text = incubator.IsWorking ? Evolution.Utils.SecondsToTimeFormatHMS(incubator.DestroyTimerSpanFixed) : "";
    }
}
