using UnityEngine;

public class FacebookAdsManager : MonoBehaviour
{
	public void Init()
	{
	}

	public void LoadRewardedVideo()
	{
	}

	public void ShowRewardedVideo()
	{
	}

	/// <summary>
	/// Runs when the object is destroyed or its scene unloads.
	/// </summary>
	private void OnDestroy()
	{
	}

	private const string placement_id = "YOUR_PLACEMENT_ID";

	private bool isLoaded;

	private bool didClose;
}
