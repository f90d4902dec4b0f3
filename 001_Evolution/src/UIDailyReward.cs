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
        base.OnEnable();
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
        double timeToBonus = DailyRewardController.instance.GetSecondsLeft();

        String messageText = "";
        String nextRewardMessage = "";

        // Under one second left counts as ready, so the break text never shows a last "0" tick.
        if (timeToBonus > 1f)
        {
            breakText.SetActive(true);

            TimeSpan left = TimeSpan.FromSeconds(Math.Floor(timeToBonus));
            messageText = "next reward in: " + string.Format("{0:00}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds);

            // The break is skipped for a video, not for gems.
            nextRewardMessage = "skip break now and earn reward.";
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
        dailyRewards = DailyRewardController.instance.rewards;

        Debug.Log(string.Format("RefreshWidgets dailyRewards: {0}", dailyRewards));

        for (int i = 0; i < dailyRewards.Length; i++)
        {
            Debug.Log(string.Format("RefreshWidgets rewardType: {0} rewardValue: {1}", dailyRewards[i].rewardType, dailyRewards[i].rewardValue));

            // Get the widget to display the reward and show it.
            if (this.rewardsContainer.transform.childCount <= i) break;
            GameObject daily = this.rewardsContainer.transform.GetChild(i).gameObject;

            Debug.Log(string.Format("daily.name: {0}", daily.name));

            // A widget that fails to take its reward is logged and skipped, so one broken entry
            // does not hide the rest of the calendar.
            try
            {
                daily.GetComponent<UIDailyRewardWidget>().setReward(dailyRewards[i]);
                daily.SetActive(true);
            }
            catch (Exception e)
            {
                Debug.Log(string.Format("RefreshWidgets exception {0}", e));
                continue;
            }

            // Slot 0 is today's reward and slot 1 the next one; when today's reward is not yet
            // claimed slot 0 shows as clicked, otherwise it goes neutral and slots 2 and later are
            // disabled.
            if (DailyRewardController.instance.GetSecondsLeft() <= 0f)
            {
                Debug.Log(string.Format("day0: {0}", i));
                // The player still has to take the current daily bonus.
                if (i == 0)
                {
                    daily.GetComponent<UIDailyRewardWidget>().setClicked();

                    Debug.Log("clicked");
                }
                else if (i == 1)
                {
                    daily.GetComponent<UIDailyRewardWidget>().setSelected();

                    Debug.Log("selected");
                }
                else
                {
                    daily.GetComponent<UIDailyRewardWidget>().setNeutral();

                    Debug.Log("neutral");
                }
            }
            else
            {
                // The player has already taken the current daily bonus.
                if (i == 0)
                {
                    daily.GetComponent<UIDailyRewardWidget>().setNeutral();

                    Debug.Log("neutral");
                }
                else if (i == 1)
                {
                    daily.GetComponent<UIDailyRewardWidget>().setSelected();

                    Debug.Log("selected");
                }
                else
                {
                    daily.GetComponent<UIDailyRewardWidget>().setDisabled();

                    Debug.Log("diabled");
                }
            }
        }
    }

    /// <summary>
    /// A watched video ends the break: today's reward is due.
    /// </summary>
    public void onWatchAD()
    {
        AdManager.instance.ShowRewardedVideo(AdExtra.DAILY_REWARD_SKIP_COOLDOWN, state =>
        {
            if (state == AdState.Done)
            {
                DailyRewardController.instance.SkipBreak();
                RefreshWidgets();
            }
        });
    }

    public void OnCollectPressed()
    {
        if (DailyRewardController.instance.GetSecondsLeft() <= 0f)
        {
            // This pays today's reward and resets the bonus time counter until next bonus.
            DailyRewardController.instance.DailyRewardCollect();

            RefreshWidgets();
        }
    }
}
