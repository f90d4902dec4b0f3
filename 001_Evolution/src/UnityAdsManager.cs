using UnityEngine;
#if UNITY_ADS
using UnityEngine.Advertisements;
#endif

public class UnityAdsManager : MonoBehaviour
{

	public static UnityAdsManager Instance;

	public string placementId;
	private string gameId;

	private void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Unity Ads has no video to show (always so in a build without Unity Ads).
	/// </summary>
	public bool willNotShow()
	{
		#if UNITY_ADS
		return !Advertisement.IsReady();
		#else
		return true;
		#endif
	}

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
