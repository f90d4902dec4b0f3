using UnityEngine;

/// <summary>
/// Сеть IronSource: её стена предложений открывается в стене предложений игры.
/// </summary>
public class IronSourceManager : MonoBehaviour
{
    public static IronSourceManager Instance;

    public Evolution.Enums.OfferWallEnum currentNetwork;

    private void Awake()
    {
        Instance = this;
    }

    public void showOfferWall(int inTotalCredits)
    {
        FindObjectOfType<mobages.OfferwallController>().StartOfferwall(currentNetwork.ToString());
    }
}
