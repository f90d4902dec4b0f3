/*
 * Serializable daily-reward progress, with the last claim time kept as a string.
 */
using System;

namespace Evolution.Models
{
    [Serializable]
    public struct DailyRewardStruct
    {
        public string lastRewardClaimedTime;
        public int rewardsInRow;
        public int daysRewarded;
        public int rewardsInRowSaved;

        public void ResetSavedData()
        {
            // Sets every counter to 0 and the time string to null.
            this = default;
        }
    }
}
