// Stand-in for the Google Mobile Ads (AdMob) rewarded ad: a load gives an ad unless the stand-in's one
// setting says there is none to fill (EVOLUTION_NO_VIDEO=1; a test may set it); a shown ad plays to its end
// at once and reports the reward.
using System;

namespace GoogleMobileAds.Api
{
    public class RewardedAd
    {
        public static bool VideosAvailable = Environment.GetEnvironmentVariable("EVOLUTION_NO_VIDEO") != "1";

        private bool shown;

        public static void Load(string adUnitId, Action<RewardedAd, string> onLoaded)
        {
            if (VideosAvailable) onLoaded(new RewardedAd(), null);
            else onLoaded(null, "No fill: " + adUnitId);
        }

        public bool CanShowAd() => !shown;

        public void Show(Action onUserEarnedReward)
        {
            shown = true;
            UnityEngine.Debug.Log("Rewarded ad played to its end");
            onUserEarnedReward();
        }
    }
}
