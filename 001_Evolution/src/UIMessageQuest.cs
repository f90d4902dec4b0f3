using Evolution.DBs;
using Evolution.Enums;
using Evolution.Helpers;
using Evolution.Managers;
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

    public void OnGetRewardPressed() {
        FirebaseManager.instance.LogEvent("quest_reward_claim_button_tap");
        MRGSTEvent.SendEvent(
            MRGSTEventTypeEnum.QuestReward, 
            new QuestEvent(
                GameController.instance.questsController.questType,
                PersistentDataManager.instance.data.questModel.level));
        
        // Rewards are granted only after the ad completes. On a completed ad, quest coroutines
        // stop and the quest is re-read from the helper.
        AdsHelper.instance.ShowRewardedVideo(AdExtra.QUESTS, state => {
            if (state == AdState.Done) {
                FirebaseManager.instance.LogEvent("quest_reward_claim_button_rewarded");
                GameController.instance.questsController.StopAllCoroutines();
                currentQuest = QuestsHelper.GetCurrentQuestStruct();
                MRGSTEvent.SendEvent(
                    MRGSTEventTypeEnum.QuestDone, 
                    new QuestInfo(QuestInfo.QUESTS_INFO_Prefix(
                            GameController.instance.questsController.questType, 
                            PersistentDataManager.instance.data.questModel.level), 
                        GameController.instance.mainCharacter.GetProgressForQuest (GameController.instance.questsController.questType)));

                if (PersistentDataManager.instance.IsQuestAlien()) {
                    // The stored trigger must be three comma-separated floats. Fewer parts, or
                    // text float.Parse cannot read, throws here.
                    var coordinates = LocalPrefsManager.GetKeyString(PlayerKeys.CreatureLevelTrigger).Split(',');
                    Vector3 vect = new Vector3(float.Parse(coordinates[0]), float.Parse(coordinates[1]),float.Parse(coordinates[2])); 

                    var alien = GameController.instance.storageFloors.GetCreatureId();
                    
                    var tempAlien = GameController.instance.mergerController.CreateAlienFromData(alien.creature, true);
                    PersistentDataManager.instance.data.mergerModel.creature = alien.creature;
                    
                    tempAlien.transform.position = vect;
                    // Sets mergerDone to 6 and saves, together with the spawned alien's creature.
                    PersistentDataManager.instance.data.mergerModel.mergerDone = 6;
                    PersistentDataManager.instance.SaveMergerModel();
                    GameController.instance.mainCharacter.gems += LocalPrefsManager.GetKeyInt(PlayerKeys.AlienGiveGems);
                }

                GameController.instance.SpawnCoinsFly();
                GameController.instance.mainCharacter.AddCoins(currentQuest.rewardCoins, WayOfEarning.QuestSimple);
                PersistentDataManager.instance.data.boostModel.dnaBoost += currentQuest.rewardBooster;
                PersistentDataManager.instance.SaveBoostModel();
                PersistentDataManager.instance.data.gemsVaultModel.UnlockedGems += currentQuest.rewardGemsVault;
                PersistentDataManager.instance.SaveGemsVaultModel();
                GameController.instance.mainCharacter.AddDNA(currentQuest.rewardGoldDNA, WayOfEarning.QuestSimple);
                
                // Picks the analytics event by coin bracket. A reward of 0 or less logs nothing.
                if (currentQuest.rewardCoins > 0 && currentQuest.rewardCoins <= 1000) {
                    FirebaseManager.instance.LogEvent("quest_reward_coin_getted");
                } else if (currentQuest.rewardCoins > 1000 && currentQuest.rewardCoins <= 10000) {
                    FirebaseManager.instance.LogEvent("quest_reward_coins_1t10k_dongetted");
                } else if (currentQuest.rewardCoins > 10000 && currentQuest.rewardCoins <= 100000) {
                    FirebaseManager.instance.LogEvent("quest_reward_coins_10tk100k_dongetted");
                } else if (currentQuest.rewardCoins > 100000 && currentQuest.rewardCoins <= 250000) {
                    FirebaseManager.instance.LogEvent("quest_reward_coins_100tk250k_dongetted");
                } else if (currentQuest.rewardCoins > 250000 && currentQuest.rewardCoins <= 500000) {
                    FirebaseManager.instance.LogEvent("quest_reward_coins_250tk500k_dongetted");
                } else if (currentQuest.rewardCoins > 500000 && currentQuest.rewardCoins <= 750000) {
                    FirebaseManager.instance.LogEvent("quest_reward_coins_500tk750k_dongetted");
                } else if (currentQuest.rewardCoins > 750000 && currentQuest.rewardCoins <= 1000000) {
                    FirebaseManager.instance.LogEvent("quest_reward_coins_750tk1moved");
                } else if (currentQuest.rewardCoins > 1000000 && currentQuest.rewardCoins <= 3000000) {
                    FirebaseManager.instance.LogEvent("quest_reward_coins_1movedto2moved");
                } else if (currentQuest.rewardCoins > 3000000 && currentQuest.rewardCoins <= 6000000) {
                    FirebaseManager.instance.LogEvent("quest_reward_coins_3movedto6moved");
                } else if (currentQuest.rewardCoins > 6000000) {
                    FirebaseManager.instance.LogEvent("quest_reward_6mto_coins_dongetted");
                }

                FirebaseManager.instance.LogQuest();

                // The quest level advances and saves only inside this callback, so the window
                // stays open until it runs.
                GameController.instance.DoPurchaseXZOffer(0, AdExtra.NONE, () => {
                    PersistentDataManager.instance.data.questModel.level++;
                    PersistentDataManager.instance.data.questModel.isQuestAlien =
                        PersistentDataManager.instance.IsQuestAlien(); 
                    PersistentDataManager.instance.data.SaveQuestModel();

                    NotificationsHelper.CheckRateUsReward();
                    FirebaseManager.instance.LogEvent("firststart_rate_or_quest");
                    Hide();
                    
                }, false);

            }
            else {
                GameController.instance.OnNoVideo(null);
            }
        });
        
    }

    /// <summary>
    /// Logs the tap, flags that GoTo was used, then navigates to the quest.
    /// </summary>
    public void OnGotoPressed() {
        MRGSTEvent.SendEvent(MRGSTEventTypeEnum.QuestTap,
            new QuestInfo(QuestInfo.QUESTS_INFO_Prefix(PersistentDataManager.instance.data.questModel.model.questAction, PersistentDataManager.instance.data.questModel.level), GameController.instance.mainCharacter.GetProgressForQuest(PersistentDataManager.instance.data.questModel.model.questAction)));
        GameController.instance.questsController.questIsGoTo = true;
        GameController.instance.questsController.GoToQuest(false);
        Hide();
    }

    public void RefreshWindow() {
        currentQuest = QuestsHelper.GetCurrentQuestStruct();

        captionText.text = QuestsHelper.GetQuestCaption().Replace("\\n", "\n");
        nameText.text = currentQuest.name;
        // Alien quests show the creature sprite, and other quests hide it. The parsed coordinates
        // are not used here.
        if (PersistentDataManager.instance.IsQuestAlien()) {
            var coordinates = LocalPrefsManager.GetKeyString(PlayerKeys.CreatureLevelTrigger).Split(',');
            Vector3 vect = new Vector3(float.Parse(coordinates[0]), float.Parse(coordinates[1]),float.Parse(coordinates[2])); 
            
                var alien = GameController.instance.storageFloors.GetCreatureId();
                creatureImage.gameObject.SetActive(true);
                creatureImage.sprite = GameController.instance.sprites[DataHelper.GetCreatureSpriteName(alien.creature)];

             
        }
        else {
            creatureImage.gameObject.SetActive(false);
        }

        if (PersistentDataManager.instance.IsQuestAlien()) {
            var coordinates = LocalPrefsManager.GetKeyString(PlayerKeys.CreatureLevelTrigger).Split(',');
            Vector3 vect = new Vector3(float.Parse(coordinates[0]), float.Parse(coordinates[1]),float.Parse(coordinates[2])); 
          

                var alien = GameController.instance.storageFloors.GetCreatureId();
                GameController.instance.questsLabel.text = alien.name;
                var count = GameController.instance.mainCharacter.GetProgressForQuest(GameController.instance.questsController.questType);
                // If count and steps are both integers, the division truncates. For example, 3/5
                // gives 0, so the bar stays empty until the quest is complete.
                progressImage.fillAmount = count/currentQuest.steps;
                progressText.text = count + "/" + currentQuest.steps.ToString();
            
        }
        else {
            var currentProgress = GameController.instance.mainCharacter.GetProgressForQuest(
                currentQuest.actionType);
            // Clamped to 100 so overshooting progress still shows a full bar.
            var currentProgressInPercent = currentProgress / currentQuest.steps * 100;
            if (currentProgressInPercent > 100) {
                currentProgressInPercent = 100;
            }

            progressImage.fillAmount = currentProgressInPercent / 100f;
            progressText.text = Mathf.FloorToInt(currentProgressInPercent) + "%";

            if (currentProgress < currentQuest.steps) {
                GameController.instance.questsLabel.text = $"{(int) currentProgress} of {currentQuest.steps}";
            }
            else {
                GameController.instance.questsLabel.text = (int) currentProgress + " of " + currentQuest.steps;
            }
        }

        infoText.text = currentQuest.caption.Replace("\\n", "\n");
        if (PersistentDataManager.instance.IsQuestAlien()) {
            infoText.text = LocalizationManager.GetText("cage_quest_catch_caption").Replace("\\n", "\n");
        }

        // The reward button appears once progress reaches the step count, and OK shows in its
        // place otherwise.
        rewardButton.SetActive(GameController.instance.mainCharacter.GetProgressForQuest(GameController.instance.questsController.questType) >= currentQuest.steps);
        okButton.SetActive(!rewardButton.activeSelf);
    }
}
