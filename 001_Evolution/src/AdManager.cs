using Evolution.Bean;
using Evolution.Enums;
using Evolution.Managers;
using Evolution.Models;
using Evolution.Observer;
using MRGS;
using System;
using UnityEngine;
using UnityEngine.UI;

public class AdManager : BeanMonoBehaviour
{
    public AdMobManager adMobManager;
    public UnityAdsManager unityAdsManager;
    public FacebookAdsManager fbAdsManager;
    public IronSourceManager ironSourceManager;
    public CrossPromoManager crossPromoManager;

    public int freeRewardsLimit = 10;
    public int freeRewardsGained = 0;
    public float adGCD = 30f;
    public float adGCDTimer = 0f;

    public static AdManager instance;

    public bool isAdmob = true;

    [NonSerialized]
    private RewardModel rewardModel;

    public RewardModel getRewardModel()
    {
        return this.rewardModel;
    }

    private int totalOfferWall = 0;

    private bool isStart = false;

    private bool _isCrossPromoAtOnce = false;

    /// <summary>
    /// The window waiting for the video it asked for.
    /// </summary>
    private Action<AdState> onVideoDone;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The ad networks start with the game (AdMob loads its video in its own Start).
    /// </summary>
    private void Start()
    {
        unityAdsManager.Init();
        fbAdsManager.Init();
        crossPromoManager.Init();
    }

    [MailAttribute]
    private void isStarted()
    {
        if (!this.isStart)
        {
            this.isStart = true;
            this.ResetTimer();
            this.MinusVideo();
            this.adMobManager.ShowAd(Evolution.Enums.AdMobType.VideoReward);
        }
    }

    [MailAttribute]
    private void checkOfferWall(int totalCredits)
    {
        // totalOfferWall picks the offer wall network: 2 opens the IronSource wall and 3 opens the
        // Facebook wall. It is reset to 0 afterwards, so each setting opens a wall at most once.
        int num = this.totalOfferWall;
        if (num != 2)
        {
            if (num == 3)
            {
                FacebookAdsManager.Instance.ShowOfferWall(totalCredits);
            }
        }
        else
        {
            IronSourceManager.Instance.showOfferWall(totalCredits);
        }
        this.totalOfferWall = 0;
    }

    /// <summary>
    /// A window's rewarded video: its callback hears Done once the video has played to its end, or
    /// Failed when none can be shown. The window pays its own reward.
    /// </summary>
    public void ShowRewardedVideo(AdExtra inAdExtra, Action<AdState> inOnDone)
    {
        this.onVideoDone = inOnDone;
        ShowRewardedVideo(Evolution.Enums.AdMobType.VideoReward, new RewardModel());
    }

    public void ShowRewardedVideo(Evolution.Enums.AdMobType inAdMobType, RewardModel inRewardModel)
    {
        this.isStart = false;
        this._isCrossPromoAtOnce = false;
        this.rewardModel = inRewardModel;

        // The global cooldown holds between two videos.
        if (this.adGCDTimer < this.adGCD)
        {
            HandleNoVideoLoadedMessage(AdSourceType.none, inAdMobType);
            return;
        }

        // While isAdmob is true, the rewarded video is shown straight away and the listener path
        // below is never reached.
        if (this.isAdmob)
        {
            {
                this.isStart = true;
                this.ResetTimer();
                this.MinusVideo();
                this.adMobManager.ShowAd(Evolution.Enums.AdMobType.VideoReward);
                return;
            }
        }

        // The network's IS_STARTED mail runs isStarted, and the isStart flag stops it from starting
        // a second video for the same request.
        this.adMobManager.ShowAd(inAdMobType);
    }

    public void HandleNoVideoLoadedMessage(AdSourceType adSource, Evolution.Enums.AdMobType inAdMobType)
    {
        this.isStart = false;
        this._isCrossPromoAtOnce = true;
        this.adMobManager.CreateAndLoadRewardedAd(inAdMobType);
        this.trigger(MailEnum.AD_FAILED);
        Finish(AdState.Failed);
    }

    private void Finish(AdState inAdState)
    {
        Action<AdState> done = this.onVideoDone;
        this.onVideoDone = null;
        done?.Invoke(inAdState);
    }

    public void HandleReward(Evolution.Enums.AdMobType inAdMobType)
    {
        // The timer is reset and achievements are credited here only when Unity Ads will not show;
        // the reward itself is granted in every case.
        if (UnityAdsManager.Instance.willNotShow())
        {
            this.ResetTimer();
            this.MinusVideo();
        }
        this.isStart = true;
        this.handleReward();
        Finish(AdState.Done);
    }

    public void ResetTimer()
    {
        this.adGCDTimer = 0f;
    }

    /// <summary>
    /// One of the day's reward videos is used.
    /// </summary>
    public void MinusVideo()
    {
        PersistentData.Instance.rewardVideosLeft--;
    }

    private void Update()
    {
        // adGCDTimer counts seconds since the last ResetTimer call, and is meant to be compared
        // against adGCD.
        this.adGCDTimer += Time.deltaTime;
        if (this.crossPromoManager != null)
        {
            this.crossPromoManager.Update();
        }
    }

    [MailAttribute]
    public void handleReward()
    {
        // The reward of the video is paid (a window's video carries none: the window pays), then
        // the REWARDED_AD mail goes out.
        RewardsManager.instance.GetReward(this.rewardModel);

        this.trigger(MailEnum.AD_REWARDED);
        this.trigger(MailEnum.REWARDED);
    }

    public void showOfferwall(Evolution.Enums.OfferWallEnum inOfferWallEnum)
    {
        this.isStart = false;
        switch (inOfferWallEnum)
        {
            case Evolution.Enums.OfferWallEnum.IRONSOURCE:
                IronSourceManager.Instance.currentNetwork = inOfferWallEnum;
                IronSourceManager.Instance.showOfferWall(0);
                break;

            case Evolution.Enums.OfferWallEnum.TENJIN:
                FacebookAdsManager.Instance.ShowOfferWall(0);
                break;
        }
    }
}
