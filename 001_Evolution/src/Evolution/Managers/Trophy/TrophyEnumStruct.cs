using System;
using System.Collections.Generic;
using System.Linq;

namespace Evolution.Managers.Trophy
{
    /// <summary>
    /// Описания трофеев в порядке TrophyEnum и трофеи, к которым ведёт существо.
    /// </summary>
    public static class TrophyEnumStruct
    {
        /// <summary>
        /// Заданий у трофеев пока нет: каждый сразу выполнен.
        /// </summary>
        public static readonly TrophyLogicStruct[] TROPHY_LOGIC_CUSTOM_STRUCT = Enum.GetValues(typeof(TrophyEnum)).Cast<TrophyEnum>()
            .Select(trophy => new TrophyLogicStruct { taskType = new TrophyTaskEnum[0], taskValue = new float[0], rewardType = new RewardType[0], reward = new float[0] })
            .ToArray();

        public static class TrophyMovers
        {
            /// <summary>
            /// Существо мира N ведёт к трофею эры N.
            /// </summary>
            public static IEnumerable<TrophyEnum> Get(CreatureMover inCreatureMover)
            {
                TrophyEnum era = TrophyEnum.ERA1 + inCreatureMover.creatureWorld;
                if (era <= TrophyEnum.ERA7)
                    yield return era;
            }
        }
    }
}
