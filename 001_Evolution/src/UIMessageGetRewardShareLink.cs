/*
 * Same reward flow as UIMessageGetReward, but with a fixed multiplier of 10 and its own ad type
 * and analytics events. OnEnable writes the amount into x2InfoText only when that text is
 * assigned. After a completed video the gems are granted, buyGemTimer is set 15 minutes ahead and
 * saved, and the window hides; otherwise the no-video handler runs.
 */
using Evolution.DBs;
using Evolution.Managers;
using Evolution.Models;
using UnityEngine;
using UnityEngine.UI;

public class UIMessageGetRewardShareLink : UIBaseWindow {

    public Text x2InfoText;

    protected override void OnEnable() {
        base.OnEnable();
        if (x2InfoText != null) {
            float rewardVal = 10;
            var rewardOffers = DBGameConfig.Instance.gameConfigItem.settings.offers;
            x2InfoText.text = ((int)(rewardOffers.REWARD_OFFERS_NOADS_GEMS_VALUE*rewardVal)).ToString();
        }
    }

    public void OnGetRewardClick() {
        AnalyticsManager.instance.LogEvent("mini_button_2x_tap");
        AdManager.instance.ShowRewardedVideo(AdExtra.SHARE_VIDEO, state => {
            if (state == AdState.Done) {
                AnalyticsManager.instance.LogEvent("mini_button_2x_reward");
                float rewardVal = 10;
                var rewardOffers = DBGameConfig.Instance.gameConfigItem.settings.offers;
                GameController.instance.AddGems((int)(rewardOffers.REWARD_OFFERS_NOADS_GEMS_VALUE*rewardVal));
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
