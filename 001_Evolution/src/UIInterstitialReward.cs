/*
 * Window that shows the configured interstitial coin reward when it is enabled and grants that
 * amount as coins through RewardsManager when its button is pressed.
 */
using Evolution.DBs;
using UnityEngine;
using UnityEngine.UI;

public class UIInterstitialReward : UIBaseWindow
{
	public Text rewardText;

	protected override void OnEnable()
	{
		base.OnEnable();
		double interstitialCoinsReward = DBGameConfig.Instance.gameConfigItem.settings.InterstitialCoinsReward;
		// A zero reward is shown as a literal "0" and is not passed to the abbreviator.
		this.rewardText.text = ((interstitialCoinsReward != 0.0) ? NumberAbbreviator.Abbreviate((float)interstitialCoinsReward) : "0");
	}

	public void OnGetButtonPressed()
	{
		// Closes first, then the configured coins fly to their counter.
		base.Hide();
		RewardsManager.instance.GetReward(new RewardModel { type = RewardType.coins, value = (float)DBGameConfig.Instance.gameConfigItem.settings.InterstitialCoinsReward });
	}
}
