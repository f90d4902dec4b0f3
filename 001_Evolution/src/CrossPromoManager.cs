using MRGS;
using UnityEngine;

/// <summary>
/// Receives MRGS callbacks for ad load success or failure and for show completion.
/// </summary>
public class CrossPromoManager : MonoBehaviour, MRGSAdvertising.MRGSAdvertisingLoadDelegate, MRGSAdvertising.MRGSAdvertisingShowDelegate
{
	public void Init()
	{
	}

	public void onAdvertisingLoaded()
	{
	}

	public void onAdvertisingLoadingError()
	{
	}

	/// <summary>
	/// skipped tells whether the user closed the ad before it finished.
	/// </summary>
	public void onAdvertisingFinished(bool skipped)
	{
	}

	public void ShowAd()
	{
	}
}
