using Evolution.Bean;
using Evolution.Controllers;
using Evolution.Enums;
using Evolution.Managers;
using Evolution.Observer;
using Evolution.Services;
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

    private void Awake()
    {
        instance = this;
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

    public void ShowRewardedVideo(Evolution.Enums.AdMobType inAdMobType, RewardModel inRewardModel)
    {
        this.isStart = false;
        this._isCrossPromoAtOnce = false;
        // A scene name that is empty or starts with '$' or '#' is replaced by the last scene
        // Facebook logged, so the reward is always tied to a real scene.
        if (string.IsNullOrEmpty(inRewardModel.sceneName) || inRewardModel.sceneName[0] == '$' || inRewardModel.sceneName[0] == '#')
        {
            inRewardModel.sceneName = AnalyticsManager.instance.fbAnalytics.loggedScene;
        }

        this.rewardModel = inRewardModel;

        // The credit UI fetch runs only when the reward source is a credit offer opened from the
        // temples container clone.
        if (inRewardModel.stat_source == "credit_offer" && inRewardModel.sceneName == "UITemplesContainer(Clone)")
        {
            this.rewardModel.guiLinker.Send(new Mail(MailType.CREDIT_UI_FETCH_BY_SCENE, this.rewardModel.sceneName));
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

        // The listener only runs isStarted, and the isStart flag stops it from starting a second
        // video for the same request.
        EventManager.AddListener(IEventType.ADMOB_REWARDED_EVT, new EventHandlerApplication(this.isStarted));

        this.adMobManager.ShowAd(inAdMobType);
    }

    public void HandleNoVideoLoadedMessage(AdSourceType adSource, Evolution.Enums.AdMobType inAdMobType)
    {
        this.isStart = false;
        this._isCrossPromoAtOnce = true;
        this.adMobManager.CreateAndLoadRewardedAd(inAdMobType);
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
    }

    public void ResetTimer()
    {
        this.adGCDTimer = 0f;
    }

    public void MinusVideo()
    {
        // Precondition: rewardModel has been set by ShowRewardedVideo, otherwise this throws a
        // null reference.
        if (this.rewardModel.item_id == RewardItems.REWARD_CREDIT_13)
        {
            AchievementManager.Instance.achievementData.freeCreditAchieved = this.freeRewardsGained;
        }
        if (this.rewardModel.item_id == RewardItems.REWARD_GEM_24)
        {
            FreeGems_2 achievementByType = AchievementManager.Instance.GetAchievementByType<FreeGems_2>();
            if (achievementByType != null)
            {
                AchievementManager.Instance.GainAchievementProgress(achievementByType, this.rewardModel.amount);
            }
        }
        if (this.rewardModel.item_id == RewardItems.FREE_WISH)
        {
            // Unlike the gem branch, there is no null check on this achievement lookup.
            AchievementManager.Instance.GainAchievementProgress(AchievementManager.Instance.GetAchievementByType<FreeWishes_2>(), this.rewardModel.amount);
        }
    }

    private void Update()
    {
        // adGCDTimer counts seconds since the last ResetTimer call, and is meant to be compared
        // against adGCD.
        this.adGCDTimer += Time.deltaTime;
        CrossPromoManager crossPromoManager = this.crossPromoManager;
        if (crossPromoManager != null)
        {
            crossPromoManager.Update();
        }
    }

    [MailAttribute]
    public void handleReward()
    {
        // This needs a loaded world; with none loaded it throws before the item is added or the
        // mail is sent.
        Game.instance.worldController.GetWorld().AddCredits(this.rewardModel.credit);

        Game.instance.inventory.AddItemFree(this.rewardModel);

        EventManager.Send(new Mail(MailType.NONE, null, BoosterMailSender.REWARDED_AD));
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
