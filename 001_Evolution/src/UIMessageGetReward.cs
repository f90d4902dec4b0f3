/*
 * Offers gems for a rewarded video: the amount is the configured REWARD_OFFERS_NOADS_GEMS_VALUE
 * times a multiplier, truncated to int. Init sets the multiplier and shows the amount, and the
 * multiplier stays 10 if Init is never called. After a completed video the same amount is granted,
 * buyGemTimer is set 15 minutes ahead and saved, and the window hides; any other ad state goes to
 * the no-video handler.
 */
using Evolution.DBs;
using Evolution.Managers;
using Evolution.Models;
using UnityEngine;
using UnityEngine.UI;

public class UIMessageGetReward : UIBaseWindow {

    public Text rewardText;
    public GameObject coinsImage;

    private float rewardVal = 10;

    public void Init(float rewardValue) {
        rewardVal = rewardValue;
        var rewardOffers = DBGameConfig.Instance.gameConfigItem.settings.offers;
        rewardText.text = ((int)(rewardOffers.REWARD_OFFERS_NOADS_GEMS_VALUE*rewardVal)).ToString();

    }

    public void OnGetRewardClick() {
        AnalyticsManager.instance.LogEvent("show_Timer_Gem_Reward");
        AdManager.instance.ShowRewardedVideo(AdExtra.NO_ADS_FREE_GEMS, state => {
            if (state == AdState.Done) {
                var rewardOffers = DBGameConfig.Instance.gameConfigItem.settings.offers;
                GameController.instance.AddGems((int)(rewardOffers.REWARD_OFFERS_NOADS_GEMS_VALUE * rewardVal));
                AudioController.PlaySfx("btn_pay");
                PersistentData.Instance.noAdsModel.buyGemTimer = System.DateTime.Now.AddMinutes(15);
                PersistentData.Instance.SaveNoAdsModel();
                Hide();
            }
            else {
                GameController.instance.OnNoVideo(null);
            }
        });
    }
}
