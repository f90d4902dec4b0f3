using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Dagon;

/// <summary>
/// Daily reward calendar window: shows the reward widgets, the countdown to the next reward and the
/// skip offer, and pays out the first reward on collect.
/// </summary>
public class UIDailyReward : UIBaseWindow
{
    public Text infoText, nextRewardText;
    public GameObject rewardsContainer;
    public GameObject gemObject;
    public GameObject buttonWatchAD;
    public GameObject breakText;

    public struct DailyRewardStruct
    {
        public DailyRewardType rewardType;
        public float rewardValue;
    }

    private DailyRewardStruct[] dailyRewards;
    private DailyRewardStruct currentReward;

    private Vector2 fromPos;         // The position from which the coins will jump.
    private GameObject fromObj;      // If set the gameObject from which the coins will jump.

    // Coins multiplier value.
    // Thanks to this value the spawned coins will move faster (towards the target widget) or slower (away from it).
    private float coinMult = 1f;

    private bool isStarted = false;

    protected override void OnEnable()
    {
        RefreshWidgets();
    }

    private void Start()
    {
        isStarted = true;
    }

    // Update is called once per frame
    private void Update()
    {
        // Both values are re-read every frame, so the text follows the timer without any event
        // from the controller.
        double timeToBonus = GeneralController.Instance().TimeUntilNextDailyRewardTimestamp();
        DateTime bonusTimestampDelivery = GeneralController.Instance().GetNextDailyRewardTimestampDelivery();

        String messageText = "";
        String nextRewardMessage = "";

        // Under one second left counts as ready, so the break text never shows a last "0" tick.
        if (timeToBonus > 1f)
        {
            breakText.SetActive(true);

            messageText = "next reward in: " + GeneralController.TimerToString(timeToBonus);

            // DateTime is a value type and never equals null, so only the gem price chooses
            // between the two skip messages.
            if ((ShopController.Instance().bonusDeliveryPriceGems > 0) && (bonusTimestampDelivery != null))
            {
                nextRewardMessage = "skip break now for " + ShopController.Instance().bonusDeliveryPriceGems + " gems.";
            }
            else
            {
                nextRewardMessage = "skip break now and earn reward.";
            }
        }
        else
        {
            breakText.SetActive(false);
            nextRewardMessage = "";

            messageText = "collect reward or watch advert to earn more!";
        }

        // The text is assigned only when it changes, which keeps Unity UI from rebuilding the
        // layout every frame.
        if (infoText.text != messageText)
        {
            infoText.text = messageText;
        }

        if (nextRewardText.text != nextRewardMessage)
        {
            nextRewardText.text = nextRewardMessage;
        }
    }

    /// <summary>
    /// Each reward goes to the container child at the same index; rewards past the child count are
    /// dropped.
    /// </summary>
    public void RefreshWidgets()
    {
        dailyRewards = GeneralController.Instance().getDailyRewards();

        consoleLogger.Log(ConsoleLogger.Source.DailyReward, string.Format("RefreshWidgets dailyRewards: {0}", dailyRewards), "#C90000");

        for (int i = 0; i < dailyRewards.Length; i++)
        {
            consoleLogger.Log(ConsoleLogger.Source.DailyReward, string.Format("RefreshWidgets rewardType: {0} rewardValue: {1}", dailyRewards[i].rewardType, dailyRewards[i].rewardValue), "#C90000");

            // Get the widget to display the reward and show it.
            if (this.rewardsContainer.transform.childCount <= i) break;
            GameObject daily = this.rewardsContainer.transform.GetChild(i).gameObject;

            consoleLogger.Log(ConsoleLogger.Source.DailyReward, string.Format("daily.name: {0}", daily.name), "#C90000");

            // A widget that fails to take its reward is logged and skipped, so one broken entry
            // does not hide the rest of the calendar.
            try
            {
                daily.GetComponent<UIDailyRewardWidget>().setReward(dailyRewards[i]);
                daily.SetActive(true);
            }
            catch (Exception e)
            {
                consoleLogger.Log(ConsoleLogger.Source.Error, string.Format("RefreshWidgets exception {0}", e), "#C90000");
                continue;
            }

            // Slot 0 is today's reward and slot 1 the next one; when today's reward is not yet
            // claimed slot 0 shows as clicked, otherwise it goes neutral and slots 2 and later are
            // disabled.
            if (GeneralController.Instance().checkDailyReward())
            {
                consoleLogger.Log(ConsoleLogger.Source.DailyReward, string.Format("day0: {0}", i), "#C90000");
                // The player still has to take the current daily bonus.
                if (i == 0)
                {
                    daily.GetComponent<UIDailyRewardWidget>().setClicked();

                    consoleLogger.Log(ConsoleLogger.Source.DailyReward, "clicked", "#C90000");
                }
                else if (i == 1)
                {
                    daily.GetComponent<UIDailyRewardWidget>().setSelected();

                    consoleLogger.Log(ConsoleLogger.Source.DailyReward, "selected", "#C90000");
                }
                else
                {
                    daily.GetComponent<UIDailyRewardWidget>().setNeutral();

                    consoleLogger.Log(ConsoleLogger.Source.DailyReward, "neutral", "#C90000");
                }
            }
            else
            {
                // The player has already taken the current daily bonus.
                if (i == 0)
                {
                    daily.GetComponent<UIDailyRewardWidget>().setNeutral();

                    consoleLogger.Log(ConsoleLogger.Source.DailyReward, "neutral", "#C90000");
                }
                else if (i == 1)
                {
                    daily.GetComponent<UIDailyRewardWidget>().setSelected();

                    consoleLogger.Log(ConsoleLogger.Source.DailyReward, "selected", "#C90000");
                }
                else
                {
                    daily.GetComponent<UIDailyRewardWidget>().setDisabled();

                    consoleLogger.Log(ConsoleLogger.Source.DailyReward, "diabled", "#C90000");
                }
            }
        }
    }

    /// <summary>
    /// The ad is dispatched only after the player confirms the skip in the message box.
    /// </summary>
    public void onWatchAD()
    {
        MessageBox confirmWatch = new MessageBox("Confirm Skip Now", "Do you want to skip break time now and collect reward?",
        () =>
        {
            MRGSAdController.MrgsAdController().DispatchAd(AdvertismentType.DAILY_REWARD_SKIP_COOLDOWN);

            MessageBox.EndWindow();
        }
        );

        GameManager.MessageBoxs.CreateMessageBox(confirmWatch);
    }

    public void OnCollectPressed()
    {
        if (GeneralController.Instance().checkDailyReward())
        {
            // This will reset the bonus time counter until next bonus
            GeneralController.Instance().claimDailyReward();

            AnalyticsEvent.UpdateDailyBonus();

            // The reward type is read from slot 0, after the claim; a claim that makes
            // RefreshWidgets shift the array would change what is read here.
            switch (dailyRewards[0].rewardType)
            {
                case DailyRewardType.SOFT:
                    // Get the properties from widget to show '+10 Coins' running up animation.
                    fromObj = this.rewardsContainer.transform.GetChild(0).GetChild(0).GetChild(1).gameObject;
                    fromPos = UIUtility.OverlayCanvasPosFromObject(fromObj);

                    // A multiplier of 3 makes the coins fly toward the target widget faster.
                    coinMult = 3f;

                    // Get the properties from widget to show '+5 Gems' running up animation.
                    GameObject gemTextObj = this.gemObject.transform.GetChild(0).GetChild(1).GetChild(0).gameObject;

                    // The coins will run up towards the target consumable widget.
                    if ((gemTextObj != null) && (gemTextObj.GetComponent<Text>() != null))
                    {
                        var gemUIText = gemTextObj.GetComponent<Text>();

                        UIIngameMenu.Instance().AnimatePlusPoints(dailyRewards[0].rewardValue, fromPos, fromObj, gemUIText, 15, 0.8f, 2f, coinMult, ShopController.Instance().currency);

                        // This only creates a WaitForSeconds object outside a coroutine and does
                        // not wait.
                        new WaitForSeconds(2f);

                        // Restart to refresh the dave and gems after preview reward collected.
                        GameObject healthMonitorWidget = UIController.Instance().healthMonitorWidget;
                        healthMonitorWidget.GetComponent<UIHealthMonitor>().SendMessage("refreshSave");

                        RefreshWidgets();
                    }
                    else
                    {
                        // Amount to increase points
                        GeneralController.Instance().pointsTotal += dailyRewards[0].rewardValue;
                        // Update player score on local SMS
                        GameCenter.SetRemotePlayerScore((long)GeneralController.Instance().pointsTotal, GameCenter.eID.HIGHSCORES, GameCenter.eSORTORDER.DESC);
                    }

                    break;
                // Gem rewards play no animation; the save display and the widgets are only
                // refreshed.
                case DailyRewardType.GEM:

                    // Restart to refresh the dave and gems after preview reward collected.
                    GameObject healthMonitorWidget1 = UIController.Instance().healthMonitorWidget;
                    healthMonitorWidget1.GetComponent<UIHealthMonitor>().SendMessage("refreshSave");

                    RefreshWidgets();

                    break;
                default:
                    break;
            }
        }
    }
}
