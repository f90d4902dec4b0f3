/*
 * Serializable state of the current task: its reward, whether it is paid in gems, and progress
 * counters paired with targets for tapping, merging, coin spending, egg awakening and fusing.
 */
using Evolution;
using UnityEngine;

namespace Evolution.Models
{
    [System.Serializable]
    public struct TaskStruct
    {
        public int currentTask;
        public bool isTaskComplete;
        public float taskReward;
        public bool isRewardGem;
        public int evosTapped;
        public int evosToTap;

        public float coinsPSold;
        public float coinsPSnew;
        public float evosMerged;
        public float evosToMerge;

        public float coinsSpent;
        public float coinsToSpend;
        
        public int eggsAwakened;
        public int eggsToAwake;
        
        public int evosFused;
        public int evosToFuse;
        public int evosToFuseLevel;

        public void ResetSavedData()
        {
            // Clears every counter, target and flag at once.
            this = default;
        }
    }
}
