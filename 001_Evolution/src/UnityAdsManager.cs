using Evolution.Controllers.Subcontrollers.Calculator.Cost;
using UnityEngine;
#if UNITY_ADS
using UnityEngine.Advertisements;
#endif

public class UnityAdsManager : MonoBehaviour
{

	public string placementId;
	private string gameId;

	//Call this for initial setup
	public void Init()
	{
		#if UNITY_ADS
		#if UNITY_IOS
		gameId = "YOUR_IOS_GAME_ID";
		#elif UNITY_ANDROID
		gameId = "YOUR_ANDROID_GAME_ID";
		#endif

		Advertisement.Initialize (gameId,false);
		#endif
	}

	//Call this to show ad, for example in buttom.onClick
	public void ShowAd()
	{
		#if UNITY_ADS
		if (Advertisement.IsReady ())
		{
			ShowOptions so;
			so = new ShowOptions ();
			Advertisement.Show (placementId,so);

		}
		else
		{
			Debug.Log ("Ad is not ready");
		}
		#endif
	}
}
