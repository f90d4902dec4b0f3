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
        /// Трофей эры — слияния в этой эре, трофей сброса — сбросы мира, по три уровня за кристаллы;
        /// у остальных заданий нет: каждый сразу выполнен.
        /// </summary>
        public static readonly TrophyLogicStruct[] TROPHY_LOGIC_CUSTOM_STRUCT = Enum.GetValues(typeof(TrophyEnum)).Cast<TrophyEnum>()
            .Select(trophy => trophy <= TrophyEnum.ERA7 ? Levels(TrophyTaskEnum.merge, 10, 50, 250)
                : trophy == TrophyEnum.RESET ? Levels(TrophyTaskEnum.reset, 1, 3, 10)
                : Levels(TrophyTaskEnum.none))
            .ToArray();

        /// <summary>
        /// Уровни трофея: задание и его цели, награда уровня — кристаллы, половина цели, не меньше 5.
        /// </summary>
        private static TrophyLogicStruct Levels(TrophyTaskEnum inTask, params float[] inTargets) => new TrophyLogicStruct
        {
            taskType = inTargets.Select(target => inTask).ToArray(),
            taskValue = inTargets,
            rewardType = inTargets.Select(target => RewardType.gems).ToArray(),
            reward = inTargets.Select(target => Math.Max(5f, target / 2f)).ToArray()
        };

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
