using UnityEngine;
using UnityEngine.UI;
using Evolution.Sound;

public class BiotankWidget : MonoBehaviour
{
    public int tankID;

    /// <summary>
    /// Shown while the tank is still locked.
    /// </summary>
    public GameObject lockedFrame; //плашка с замочком, когда танка еще нет

    public void OnPressed()
    {
    }

    public void RefreshWidget()
    {
    }
}
