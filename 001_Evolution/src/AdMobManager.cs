using Evolution.Observer;
using System.Collections.Generic;
using UnityEngine;
using Evolution.Enums;
using GoogleMobileAds.Api;

public class AdMobManager : MonoBehaviour, ISubcriber
{
    /// <summary>
    /// Both maps are empty and nothing in this class fills them.
    /// </summary>
    private Dictionary<AdMobType, string> admobGroupes = new Dictionary<AdMobType, string>();
    private Dictionary<AdMobType, string> adMobUnits = new Dictionary<AdMobType, string>();

    /// <summary>
    /// adCurrentIndex is only ever reset or incremented, and nothing here reads it.
    /// </summary>
    private int adCurrentIndex = 0;

    /// <summary>
    /// The rewarded ad loaded and not shown yet, or null.
    /// </summary>
    private RewardedAd rewardedAd;

    public void resetIndex()
    {
        this.adCurrentIndex = 0;
    }

    public void incIndex()
    {
        this.adCurrentIndex++;
    }

    public AdMobType getCurrentAdMobType()
    {
        // Always returns Banner, whatever the index is.
        return AdMobType.Banner;
    }

    private void OnDestroy()
    {
    }

    /// <summary>
    /// The rewarded video is loaded ahead, when the game starts.
    /// </summary>
    void Start ()
    {
        CreateAllAndLoadReward(new[] { AdMobType.VideoReward });
    }

    public void RequestRewardAd(AdMobType inAdMobType)
    {
        string unit = adMobUnits.TryGetValue(inAdMobType, out string id) ? id : inAdMobType.ToString();
        RewardedAd.Load(unit, (ad, error) =>
        {
            rewardedAd = ad;
            if (ad != null)
                AfterLoadedLoadReward();
            else
                Debug.Log("AdMob: " + error);
        });
    }

    /// <summary>
    /// Plays the loaded video: the ad manager pays when it has played to its end, and the next one is
    /// loaded. With none loaded the ad manager hears there is no video.
    /// </summary>
    public void ShowAd(AdMobType inAdMobType)
    {
        if (rewardedAd == null || !rewardedAd.CanShowAd())
        {
            AdManager.instance.HandleNoVideoLoadedMessage(AdSourceType.adMob, inAdMobType);
            return;
        }
        RewardedAd shown = rewardedAd;
        rewardedAd = null;
        shown.Show(() => AdManager.instance.HandleReward(inAdMobType));
        RequestRewardAd(inAdMobType);
    }

    public void CreateAllAndLoadReward(AdMobType[] inAdMobTypes)
    {
        foreach (AdMobType adMobType in inAdMobTypes)
            CreateAndLoadRewardedAd(adMobType);
    }

    public void AfterLoadedLoadReward()
    {
        resetIndex();
    }

    public void CreateAndLoadRewardedAd(AdMobType inAdMobType)
    {
        RequestRewardAd(inAdMobType);
    }

    /// <summary>
    /// Each handled mail type breaks without doing anything, so this subscriber currently has no
    /// effect.
    /// </summary>
    public void sendMail(Mail inMail)
    {
        switch (inMail.name)
        {
            case MailEnum.FACEBOOK_LOGIN_SUCCESS:
                break;

            case MailEnum.FACEBOOK_LOGIN_FAIL:
                break;

            case MailEnum.TENJIN_OFFERWALL_CLOSE:
                break;

            case MailEnum.TENJIN_OFFERWALL_OPEN:
                break;
        }
    }

    public object getOwner()
    {
        return this;
    }

    public bool isSkip(MailEnum inMailName)
    {
        return false;
    }
}
