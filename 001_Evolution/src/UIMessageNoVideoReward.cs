using Evolution.Enums;
using UnityEngine;
using UnityEngine.UI;

public class UIMessageNoVideoReward : UIBaseWindow {

    /// <summary>
    /// A completed ad grants twice the DNA reward plus 3 gems. Any other result shows the no-video
    /// message.
    /// </summary>
    public void GetRewards() {
        AdsHelper.instance.ShowRewardedVideo(AdExtra.NO_VIDEO, state => {
            if (state == AdState.Done) {
                SFXController.instance.PlaySound("btn_pay", 1f);
                GameController.instance.mainCharacter.AddDNA((int)(GameController.instance.GetDNAReward()*2), WayOfEarning.VideoPlay);
                GameController.instance.AddGems(3);
                Hide();
            }
            else {
                GameController.instance.OnNoVideo(null);
            }
        });
    }
}
