/*
 * Loads and shows a rewarded video through the Audience Network SDK and opens the offer wall. Init
 * starts the first load. The load callback sets isLoaded, and showing the ad clears it, so each
 * load gives at most one show. OnDestroy disposes the current ad object.
 */
using AudienceNetwork;
using UnityEngine;

public class FacebookAdsManager : MonoBehaviour
{
	public static FacebookAdsManager Instance;

	private RewardedVideoAd rewardedVideoAd;

	private void Awake()
	{
		Instance = this;
	}

	public void Init()
	{
		LoadRewardedVideo();
	}

	public void LoadRewardedVideo()
	{
		rewardedVideoAd = new RewardedVideoAd(placement_id);
		rewardedVideoAd.RewardedVideoAdDidLoad = () => isLoaded = true;
		rewardedVideoAd.RewardedVideoAdDidClose = () => didClose = true;
		isLoaded = false;
		rewardedVideoAd.LoadAd();
	}

	public void ShowRewardedVideo()
	{
		if (isLoaded)
		{
			isLoaded = false;
			rewardedVideoAd.Show();
		}
	}

	/// <summary>
	/// The Tenjin offer wall opens in the game's offer wall.
	/// </summary>
	public void ShowOfferWall(int inTotalCredits)
	{
		// Finds the offer wall controller in the scene and starts it by the TENJIN name.
		FindObjectOfType<mobages.OfferwallController>().StartOfferwall(Evolution.Enums.OfferWallEnum.TENJIN.ToString());
	}

	private void OnDestroy()
	{
		rewardedVideoAd?.Dispose();
	}

	private const string placement_id = "YOUR_PLACEMENT_ID";

	private bool isLoaded;

	private bool didClose;
}
