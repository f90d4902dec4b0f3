/*
 * Serves trophy definitions and progress. getTrophy fills its dictionary on the first call, keying
 * the n-th entry of TROPHY_LOGIC_CUSTOM_STRUCT by the enum whose value is n, so the enum and that
 * list must share their order. getTrophyData pairs the saved level with a value function, and
 * isReady compares that value with the level's target.
 */
using Dagon;
using Evolution.Enums;
using Evolution.Models;
using System.Collections.Generic;

namespace Evolution.Managers.Trophy {
    public class TrophyRepositories
    {
        [DagonInjection]
        protected PersistentData _data;
        private Dictionary<TrophyEnum,TrophyLogicStruct> trophy=new Dictionary<TrophyEnum, TrophyLogicStruct>();
        
        

        public TrophyLogicStruct getTrophy(TrophyEnum inTrophyCustomEnum)
        {
            if (trophy.Count == 0)
            {
                int index = 0;
                
                foreach (TrophyLogicStruct tmpTrophyLogicStruct in TrophyEnumStruct.TROPHY_LOGIC_CUSTOM_STRUCT)
                {
                    TrophyEnum tmpTrophyEnum = (TrophyEnum) index;
                    
                    trophy.Add(tmpTrophyEnum,tmpTrophyLogicStruct);
                    index++;
                }
            }
            
            // An enum with no entry in the list makes the indexer throw KeyNotFoundException.
            return trophy[inTrophyCustomEnum];
        }

        #region SET OF TASK


        public  bool isCompletedEra(TrophyEnum inTrophyCustomEnum)
        {
            return getTrophyData(inTrophyCustomEnum).level >= getTrophy(inTrophyCustomEnum).taskType.Length;
        }
        public bool isActiveEra(TrophyEnum inTrophyCustomEnum) {
            return !isCompletedEra(inTrophyCustomEnum);
        }

        /// <summary>
        /// The trophy's level, and its value: the merges in its era, or the world resets.
        /// </summary>
        public TrophyStruct getTrophyData(TrophyEnum inTrophyCustomEnum) {
            TrophyStruct data = _data.trophyCustomData[(int)inTrophyCustomEnum];
            // ERA1 reads index 0, and each era reads its offset from ERA1. A missing evosMerged
            // counts as zeros. Trophies after ERA7, other than RESET, are worth 0.
            data.getValue = () => inTrophyCustomEnum <= TrophyEnum.ERA7
                ? (int)(_data.trophyData.evosMerged ?? new float[CONST.WORLDS_NUMBER])[inTrophyCustomEnum - TrophyEnum.ERA1]
                : inTrophyCustomEnum == TrophyEnum.RESET ? _data.worldResets : 0;
            return data;
        }

        /// <summary>
        /// The trophy's current level is reached: its reward may be taken.
        /// </summary>
        public bool isReady(TrophyEnum inTrophyCustomEnum) {
            return isActiveEra(inTrophyCustomEnum)
                && getTrophyData(inTrophyCustomEnum).value >= getTrophy(inTrophyCustomEnum).taskValue[getTrophyData(inTrophyCustomEnum).level];
        }
        #endregion
    }
}
