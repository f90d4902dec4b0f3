/*
 * Checks the main scene's gifts: the Christmas gift, the daily reward row, the quest chain and the
 * era trophies. Each test starts on a new save, presses the windows' buttons through Run and reads
 * the gems, coins and counters in PersistentData. Timed steps use the wait command, so amounts are
 * checked both before and after the animations finish.
 */
using System;
using System.Globalization;
using Evolution.Models;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class GiftTests : Game
    {
        public GiftTests()
        {
            Launch();
            EnterMainScene();
        }

        [Fact]
        public void TheChristmasGiftFliesItsGemsInOnceAndIsNotGivenAgain()
        {
            Run("XMasGiftButton OnPointerClick");
            Run("XMasGift OnCollectPressed");
            // After 1.5 seconds the gem object is still flying and nothing is paid; one more
            // second pays 15 gems and closes the window.
            Run("wait 1.5");
            Assert.NotNull(GameObject.Find("XMasGift/gemObject(Clone)"));
            Assert.Equal(0, PersistentData.Instance.gems);
            Run("wait 1");
            Assert.Equal(15, PersistentData.Instance.gems);
            Assert.Null(GameObject.Find("XMasGift"));

            // A second collect on the same save pays nothing: gems stay at 15 even 2.5 seconds
            // later.
            Run("XMasGiftButton OnPointerClick");
            Run("XMasGift OnCollectPressed");
            Run("wait 2.5");
            Assert.Equal(15, PersistentData.Instance.gems);
        }

        [Fact]
        public void TheDailyRewardPaysTodaysRewardOnceADayAndAVideoEndsTheBreak()
        {
            Run("GameController/_uiIngame/dailyButton OnPointerClick");
            Run("DailyReward OnCollectPressed");
            Assert.Equal((100f, 1), (PersistentData.Instance.Coins, PersistentData.Instance.dailyReward.rewardsInRow));
            // A second collect on the same day is refused, and the window then counts down 23 or
            // 24 hours to the next reward.
            Run("DailyReward OnCollectPressed");
            Assert.Equal(100f, PersistentData.Instance.Coins);
            Run("wait 0.1");
            Assert.Matches("^next reward in: 2[34]:", Child("DailyReward", "infoText").GetComponent<UnityEngine.UI.Text>().text);

            // Watching an ad lifts the wait, so the next collect pays the second day's reward: 100
            // + 200 = 300 coins with a row of 2.
            Run("DailyReward onWatchAD");
            Run("DailyReward OnCollectPressed");
            Assert.Equal((300f, 2), (PersistentData.Instance.Coins, PersistentData.Instance.dailyReward.rewardsInRow));
        }

        [Fact]
        public void ADayMissedStartsTheDailyRowAgain()
        {
            // A row of 3 whose last claim was two days ago: the collect pays the first day's 100
            // again, sets the row to 1 and keeps the 3 in rewardsInRowSaved.
            PersistentData.Instance.dailyReward.rewardsInRow = 3;
            PersistentData.Instance.dailyReward.lastRewardClaimedTime = DateTime.UtcNow.AddDays(-2).ToString("O", CultureInfo.InvariantCulture);
            Run("GameController/_uiIngame/dailyButton OnPointerClick");
            Run("DailyReward OnCollectPressed");
            Assert.Equal((100f, 1, 3), (PersistentData.Instance.Coins, PersistentData.Instance.dailyReward.rewardsInRow, PersistentData.Instance.dailyReward.rewardsInRowSaved));
        }

        [Fact]
        public void AQuestIsClaimedOnlyOnceDoneThenTheNextStartsFromZeroAndTheEndlessOnesFollowTheList()
        {
            QuestManager quests = GameController.instance.questManager;
            // Four eggs leave the first quest one short: the reward button stays hidden and a
            // direct GetReward call pays nothing.
            for (int i = 0; i < 4; i++) Run("GameController SpawnEgg");
            Run("GameController/questManager/questButton OnPointerClick");
            Assert.False(Child("Quest", "rewardButton").activeSelf);
            Run("Quest OnGotoPressed");
            quests.GetReward(new RewardModel { type = RewardType.coins, value = 100 });
            Assert.Equal(0f, PersistentData.Instance.Coins);

            // The fifth egg completes it; the claim pays 100 coins, moves to quest 1 and resets
            // eggsClicked to 0.
            Run("GameController SpawnEgg");
            Run("wait 0.1");
            Run("GameController/questManager/questButton OnPointerClick");
            Run("Quest/rewardButton OnPointerClick");
            Assert.Equal((100f, 1, 0), (PersistentData.Instance.Coins, PersistentData.Instance.questData.currentQuest, PersistentData.Instance.questData.eggsClicked));
            Assert.Equal("Merger", quests.currentQuest.name);

            // Three merges of three level-1 creatures complete "Merger", so a direct GetReward of
            // 5 gems now pays and the next quest is "Collector".
            for (int merge = 0; merge < 3; merge++) MergeThreeOfLevelOne();
            Run("wait 0.1");
            quests.GetReward(new RewardModel { type = RewardType.gems, value = 5 });
            Assert.Equal(("Collector", 5), (quests.currentQuest.name, PersistentData.Instance.gems));
        }

        [Fact]
        public void AnEraTrophyCountsItsMergesAndPaysEachLevelOnceReached()
        {
            // Nine merges in era 0 are one short of the trophy's first level, so the claim pays
            // nothing and the get button stays hidden.
            PersistentData.Instance.trophyData.evosMerged = new float[CONST.WORLDS_NUMBER];
            PersistentData.Instance.trophyData.evosMerged[0] = 9;
            Run("GameController/questManager/trophyButton OnPointerClick");
            Run("Trophies OnGetRewardClick 0");
            Assert.False(Child("Trophies", "shopContainer/ERA1/getButton").activeSelf);
            Assert.Equal(0, PersistentData.Instance.gems);

            // One more merge makes 10; after the widgets refresh, the claim pays 5 gems, sets the
            // trophy to level 1 and shows progress toward 50.
            MergeThreeOfLevelOne();
            Run("Trophies RefreshWidgets");
            Run("Trophies/shopContainer/ERA1 OnGetClick");
            Assert.Equal((5, 1), (PersistentData.Instance.gems, PersistentData.Instance.trophyCustomData[0].level));
            Assert.Contains("ERA1/progressText: 10/50", Run("look Trophies/shopContainer/ERA1"));
        }
    }
}
