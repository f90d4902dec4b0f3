using System;
using Dagon;
using Evolution.Bean;
using Evolution.Data;
using Evolution.Enums;
using Evolution.Managers.Zoo;
using Evolution.Map;
using Evolution.Models;
using Mr.ObraRa.Scripts.Models;
using UnityEngine;

namespace Evolution.Managers.Trophy {
    public class TrophyManager
    {
        [DagonInjection]
        protected PersistentData _data;
        [DagonInjection]
        protected TrophyRepositories _rep;
        [DagonInjection]
        protected RewardsManager _reward;
        public static TrophyEnum[] trophyEra=new[]{TrophyEnum.TROPHY_WORLD,TrophyEnum.TROPHY_COLONY};
        
        [Mail]
        void start()
        {
            // Walks every enum value, so each trophy is refreshed once at start.
            foreach (TrophyEnum k in Enum.GetValues(typeof(TrophyEnum)))
                refresh(k);
        }

        [Mail]
        void takeReward(TrophyEnum inTrophyEnum, object inTarget)
        {
            var tmp = _rep.getTrophyData(inTrophyEnum);
            var trophy = _rep.getTrophy(inTrophyEnum);
            // The level indexes both taskType and reward, so the two arrays must be the same
            // length. A completed trophy's level equals taskType.Length and is out of range here.
            _reward.showReward(trophy.taskType[tmp.level], trophy.reward[tmp.level], inTarget,false);
        }

        [Mail]
        void merger_creature(CreatureMover inCreatureMover)
        {
            // Only the trophies mapped to this mover are refreshed.
            foreach (var tmpTropyhEnum in TrophyEnumStruct.TrophyMovers.Get(inCreatureMover))
                refresh(tmpTropyhEnum);
        }

        [Mail(ControllersEventsStruct.COMBINER_CREATURE, ControllersEventsStruct.OFFLINE_TIME)]
        [Mail(ControllersEventsStruct.MERGER_CREATURE, ControllersEventsStruct.CLICK_HATCHING)]
        [Mail(ControllersEventsStruct.TRADE_CREATURE, ControllersEventsStruct.UPGRADE_FORFEJSU)]
        [Mail(ControllersEventsStruct.CLICK_CODEX, ControllersEventsStruct.SPEND_PREMIUM)]
        [Mail(ControllersEventsStruct.QUEST_COMPLETE_MODAL)]
        [Mail(ControllersEventsStruct.REBIRTH_CREATURES_COINS)]
        [Mail(ControllersEventsStruct.BUY_MYSTERY_BOX_LUXURY_ACTION)]
        [Mail(ControllersEventsStruct.GAIN_RUB)]
        [Mail(ControllersEventsStruct.CLAIM_ALL_REWARD)]
        void refresh(TrophyEnum inTrophyEnum)
        {
            // Completed trophies are skipped.
            if (!_rep.isActiveEra(inTrophyEnum))
                return;
        }
    }
}
