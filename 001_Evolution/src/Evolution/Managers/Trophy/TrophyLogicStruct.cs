/*
 * Holds one trophy's levels as parallel arrays: index i gives level i's task, target value, reward
 * type and reward amount.
 */
using System;
using Evolution.Enums;

namespace Evolution.Managers.Trophy {
    [Serializable]
    public struct TrophyLogicStruct
    {
        public TrophyTaskEnum[] taskType;
        public float[] taskValue;
        public RewardType[] rewardType;
        public float[] reward;

        public static TrophyTaskEnum[] TaskType(TrophyLogicStruct m) {
            return m.taskType; }
    }
}
