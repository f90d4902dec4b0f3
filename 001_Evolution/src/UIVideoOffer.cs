/*
 * Offers a random video reward. Each enable picks gems or coins and an amount and shows it. Yes
 * hands that amount to the rewards manager, then the window hides and destroys itself; No only
 * closes it.
 */
using System;
using Evolution.Models;
using UnityEngine;
using UnityEngine.UI;

public class UIVideoOffer : UIBaseWindow
{
	public Text coinsText;
	public Text gemsText;
	public int gemsMin;
	public int gemsMax;

	private VideoOfferRewardType rewardType;
	private float rewardValue;

    protected override void OnEnable()
    {
        base.OnEnable();

        // Integer Random.Range leaves out its upper bound, so the roll is 0 or 1, one for each
        // enum member.
        rewardType = (VideoOfferRewardType) UnityEngine.Random.Range(0, 2);
        if (rewardType == VideoOfferRewardType.Gems)
        {
            // Also the integer overload, so the amount runs from gemsMin to gemsMax - 1: with 5
            // and 10 it is 5 to 9.
            rewardValue = UnityEngine.Random.Range(gemsMin, gemsMax);
            gemsText.text = NumberAbbreviator.Abbreviate(rewardValue);
        }
        else
        {
            // Coins scale with an egg's coin cost: 16x to 23.8x. For a cost of 100, a roll of 80
            // gives 1600.
            ResearchModel research = PersistentData.Instance.researchModel;
            rewardValue = research.GetCoinCost(research.levelEgg.value, 0, 0) * UnityEngine.Random.Range(80, 120) / 5;
            coinsText.text = NumberAbbreviator.Abbreviate(new decimal(rewardValue));
        }
    }

    public void OnNoPressed()
    {
        CloseWindow();
    }

    public void OnYesPressed()
    {
        switch (rewardType)
        {
            case VideoOfferRewardType.Gems:
                RewardsManager.instance.GetReward(new RewardModel { type = RewardType.gems, value = (int)rewardValue });
                break;
            // The Se member pays out coins, with the amount left as a float.
            case VideoOfferRewardType.Se:
                RewardsManager.instance.GetReward(new RewardModel { type = RewardType.coins, value = rewardValue });
                break;
        }
        CloseWindow();
    }

    private void CloseWindow()
    {
        OnWindowHideTop();
        MonoBehaviour.Destroy(gameObject);
    }
}

public enum VideoOfferRewardType
{
    Gems,
    Se
}
