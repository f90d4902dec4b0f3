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
            // Built lazily on the first call. The i-th struct is keyed by enum value i, so the
            // list order must match the enum. An unmapped key throws KeyNotFoundException.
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
            
            return trophy[inTrophyCustomEnum];
        }

        #region SET OF TASK


        public  bool isCompletedEra(TrophyEnum inTrophyCustomEnum)
        {
            // Completed once level reaches the task count. With 3 tasks, levels 0 to 2 are active
            // and level 3 is completed.
            return getTrophyData(inTrophyCustomEnum).level >= getTrophy(inTrophyCustomEnum).taskType.Length;
        }
        public bool isActiveEra(TrophyEnum inTrophyCustomEnum) {
            return !isCompletedEra(inTrophyCustomEnum);
        }

        public TrophyStruct getTrophyData(TrophyEnum inTrophyCustomEnum) {
            return _data.trophyCustomData[(int)inTrophyCustomEnum];
        }
        #endregion
    }
}
