/*
 * After a completed rewarded video, grants twice GetDNAReward's value, truncated to int, plus 3
 * gems, then hides; any other ad state goes to GameController's no-video handler.
 */
using Evolution.Enums;
using UnityEngine;
using UnityEngine.UI;

public class UIMessageNoVideoReward : UIBaseWindow {

    public void GetRewards() {
        AdManager.instance.ShowRewardedVideo(AdExtra.NO_VIDEO, state => {
            if (state == AdState.Done) {
                AudioController.PlaySfx("btn_pay");
                GameController.instance.AddAlienDNA((int)(GameController.instance.GetDNAReward()*2));
                GameController.instance.AddGems(3);
                Hide();
            }
            else {
                GameController.instance.OnNoVideo(null);
            }
        });
    }
}
