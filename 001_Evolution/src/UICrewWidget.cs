using UnityEngine;

/// <summary>
/// A crew member of the shuttle; the window shows it while its seat is taken.
/// </summary>
public class UICrewWidget : MonoBehaviour
{
    public CrewWidgetState widgetState;

    /// <summary>
    /// The locked frame shows while the seat is locked.
    /// </summary>
    public GameObject lockedFrame;

    public void Refresh()
    {
        lockedFrame.SetActive(widgetState == CrewWidgetState.Locked);
    }
}
