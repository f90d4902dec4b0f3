using Evolution.GameMenus;
using UnityEngine;
using UnityEngine.UI;

public class UIInterstitialReward : UIBaseWindow
{
	public Text rewardText;

	protected override void OnEnable()
	{
		base.OnEnable();
		Text text = this.rewardText;
		// A zero reward is shown as "0" instead of going through NumberPresenter.
		double interstitialCoinsReward = MonoBehaviourSingleton<ConfigController>.Instance.configuration.InterstitialCoinsReward;
		text.text = ((interstitialCoinsReward != 0.0) ? MonoBehaviourSingleton<NumberPresenter>.Instance.PresentFrom(interstitialCoinsReward) : "0");
	}

	public void OnGetButtonPressed()
	{
		// Closes first, then plays the coin animation with the configured reward.
		base.Close();
		MonoBehaviourSingleton<VirtualCurrencyController>.Instance.PlayCoinsAddedFlyingAnimation(MonoBehaviourSingleton<ConfigController>.Instance.configuration.InterstitialCoinsReward, 1.0);
	}
}
