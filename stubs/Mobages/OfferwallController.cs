// Stand-in for the mobages offerwall SDK: no offerwall is shown; the start is logged.
namespace mobages
{
    public class OfferwallController : UnityEngine.MonoBehaviour
    {
        public void StartOfferwall(string offerwallId) => UnityEngine.Debug.Log("Offerwall: " + offerwallId);
    }
}
