using MRGS;
using UnityEngine;

/// <summary>
/// Receives MRGS callbacks for ad load success or failure and for show completion.
/// </summary>
public class CrossPromoManager : MonoBehaviour, MRGSAdvertising.MRGSAdvertisingLoadDelegate, MRGSAdvertising.MRGSAdvertisingShowDelegate
{
	private bool isLoaded;

	public void Init()
	{
		MRGSAdvertising.instance.loadDelegate = this;
		MRGSAdvertising.instance.showDelegate = this;
		MRGSAdvertising.instance.loadContent();
	}

	public void onAdvertisingLoaded()
	{
		isLoaded = true;
	}

	public void onAdvertisingLoadingError()
	{
		isLoaded = false;
	}

	/// <summary>
	/// skipped tells whether the user closed the ad before it finished. The next one is loaded.
	/// </summary>
	public void onAdvertisingFinished(bool skipped)
	{
		MRGSAdvertising.instance.loadContent();
	}

	public void ShowAd()
	{
		if (isLoaded)
		{
			isLoaded = false;
			MRGSAdvertising.instance.showContent();
		}
	}

	/// <summary>
	/// Ticked by the ad manager; the MRGS callbacks do the work.
	/// </summary>
	public void Update()
	{
	}
}
