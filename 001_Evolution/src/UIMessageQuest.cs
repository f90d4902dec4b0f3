using Evolution;
using Evolution.Models;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the current quest's progress and its reward. The reward needs a rewarded ad.
/// </summary>
public class UIMessageQuest : UIBaseWindow {
    public Text captionText;

    public Text nameText;

    public Text infoText;

    public Image progressImage;
    public Text progressText;

    public GameObject rewardPanel;
    public GameObject coinsImage;
    public GameObject gemsImage;
    public GameObject gemsVaultImage;
    public GameObject goldDNAImage;
    public GameObject boosterImage;
    public Text rewardText;

    public GameObject creaturePanel;
    public Image creatureImage;

    public GameObject okButton;
    public GameObject rewardButton;

    private QuestStruct currentQuest;

    protected override void OnEnable() {
        base.OnEnable();
        RefreshWindow();
    }

    /// <summary>
    /// A completed quest's reward comes after a video; then the next quest starts.
    /// </summary>
    public void OnGetRewardPressed() {
        AnalyticsManager.instance.LogEvent("quest_reward_claim_button_tap");
        
        // Rewards are granted only after the ad completes.
        AdManager.instance.ShowRewardedVideo(AdExtra.QUESTS, state => {
            if (state == AdState.Done) {
                AnalyticsManager.instance.LogEvent("quest_reward_claim_button_rewarded");
                GameController.instance.questManager.GetReward(new RewardModel { type = currentQuest.rewardType, value = currentQuest.reward });
                Hide();
            }
            else {
                GameController.instance.OnNoVideo(null);
            }
        });
        
    }

    /// <summary>
    /// Back to the field, where the quest is played.
    /// </summary>
    public void OnGotoPressed() {
        Hide();
    }

    /// <summary>
    /// The current quest: its number, name and task, its progress and its reward; the reward button
    /// once it is done.
    /// </summary>
    public void RefreshWindow() {
        QuestManager quests = GameController.instance.questManager;
        currentQuest = quests.currentQuest;

        captionText.text = Localizator.GetLoc("Quest") + " " + (PersistentData.Instance.questData.currentQuest + 1);
        nameText.text = currentQuest.name;
        creatureImage.gameObject.SetActive(false);

        var currentProgress = quests.GetProgressValue();
        // Clamped to 100 so overshooting progress still shows a full bar.
        var currentProgressInPercent = currentProgress / currentQuest.taskValue * 100;
        if (currentProgressInPercent > 100) {
            currentProgressInPercent = 100;
        }

        progressImage.fillAmount = currentProgressInPercent / 100f;
        progressText.text = Mathf.FloorToInt(currentProgressInPercent) + "%";

        infoText.text = currentQuest.description.Replace("\\n", "\n");

        rewardText.text = currentQuest.reward.ToString();
        coinsImage.SetActive(currentQuest.rewardType == RewardType.coins);
        gemsImage.SetActive(currentQuest.rewardType == RewardType.gems);
        goldDNAImage.SetActive(currentQuest.rewardType == RewardType.goldDna);

        // The reward button appears once progress reaches the target, and OK shows in its place
        // otherwise.
        rewardButton.SetActive(currentProgress >= currentQuest.taskValue);
        okButton.SetActive(!rewardButton.activeSelf);
    }
}
