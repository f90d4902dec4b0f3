// Stand-in for the Facebook Audience Network rewarded video: it loads at once and, shown, plays to its
// end and closes.
using System;

namespace AudienceNetwork
{
    public class RewardedVideoAd : IDisposable
    {
        public Action RewardedVideoAdDidLoad;
        public Action RewardedVideoAdDidClose;

        public RewardedVideoAd(string placementId) { }

        public void LoadAd() => RewardedVideoAdDidLoad?.Invoke();

        public void Show() => RewardedVideoAdDidClose?.Invoke();

        public void Dispose() { }
    }
}
