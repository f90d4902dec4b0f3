/*
 * Serializable quest progress: the current quest index, a completion flag, running statistics
 * counters, and a nested state for endless mode.
 */
using System;


namespace Evolution.Models
{
    [Serializable]
    public struct QuestDataStruct
    {
        public int currentQuest;
        public bool isQuestComplete;
        
        //statistic
        public int eggsClicked;
        public int evosClicked;
        public int evosMerged;
        public int evosPurchased;
        public int combosMade;
        public int upgradesPurchased;
        public int upgradesEpicPurchased;
        public int boostsUsed;
        /// <summary>
        /// Unlike the integer counters around it, earned coins are a float.
        /// </summary>
        public float coinsEarned;
        public bool isEndlessUnlocked;
        public EndlessQuestDataStruct endlessData;

        public void ResetSavedData()
        {
            // Assigning default also zeroes endlessData, because the nested struct is stored by
            // value rather than by reference.
            this = default;
        }
    }

    [Serializable]
    public struct EndlessQuestDataStruct
    {
        public int currentQuest;
        public int endlessRound;
        public int currentDifficulty;
        /// <summary>
        /// After a reset this holds RewardType's zero value.
        /// </summary>
        public RewardType currentReward;
    }
}
