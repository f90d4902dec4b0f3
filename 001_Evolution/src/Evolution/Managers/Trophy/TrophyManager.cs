/*
 * Pays trophy rewards level by level. Definitions come from TrophyRepositories, and progress lives
 * in PersistentData.trophyCustomData, indexed by the trophy's enum value. takeReward pays the
 * current level through RewardsManager and then raises the level. start calls refresh for all
 * trophies, and the merge handler calls it for those mapped from a creature mover. refresh returns
 * at once for a trophy whose levels are all done.
 */
using System;
using Dagon;
using Evolution.Bean;
using Evolution.Enums;
using Evolution.Managers.Zoo;
using Evolution.Models;
using Evolution.Observer;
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
        public static TrophyManager Instance { get; } = new TrophyManager();

        /// <summary>
        /// Новые данные трофеев: по одному на каждый TrophyEnum, с нулевого уровня.
        /// </summary>
        public TrophyStruct[] GenerateTrophyStructForResetSavedData()
        {
            // The elements are default structs, so each level is 0 and getValue is null until
            // getTrophyData attaches it.
            return new TrophyStruct[Enum.GetValues(typeof(TrophyEnum)).Length];
        }

        public static TrophyEnum[] trophyEra=new[]{TrophyEnum.TROPHY_WORLD,TrophyEnum.TROPHY_COLONY};
        
        [Mail]
        void start()
        {
            foreach (TrophyEnum k in Enum.GetValues(typeof(TrophyEnum)))
                refresh(k);
        }

        [Mail]
        void takeReward(TrophyEnum inTrophyEnum, object inTarget)
        {
            // Only a reached level is paid; the trophy then goes on to its next level.
            if (!_rep.isReady(inTrophyEnum))
                return;
            var tmp = _rep.getTrophyData(inTrophyEnum);
            var trophy = _rep.getTrophy(inTrophyEnum);
            // The level indexes both taskType and reward, so the two arrays must be the same
            // length.
            _reward.showReward(trophy.taskType[tmp.level], trophy.reward[tmp.level], inTarget,false);
            _reward.GetReward(new RewardModel { type = trophy.rewardType[tmp.level], value = trophy.reward[tmp.level], fromObj = inTarget as GameObject }, "TROPHY");
            // The increment goes to the stored array element. tmp is a struct copy from
            // getTrophyData, so raising its level would not be saved. For example, level 0 is paid
            // with reward[0] and becomes 1, and isReady then tests taskValue[1]. Once level equals
            // taskType.Length, isReady is false and nothing more is paid.
            _data.trophyCustomData[(int)inTrophyEnum].level++;
        }

        [Mail]
        void merger_creature(CreatureMover inCreatureMover)
        {
            foreach (var tmpTropyhEnum in TrophyEnumStruct.TrophyMovers.Get(inCreatureMover))
                refresh(tmpTropyhEnum);
        }

        [Mail(MailEnum.COMBINER_CREATURE, MailEnum.OFFLINE_TIME)]
        [Mail(MailEnum.MERGER_CREATURE, MailEnum.CLICK_HATCHING)]
        [Mail(MailEnum.TRADE_CREATURE, MailEnum.UPGRADE_FORFEJSU)]
        [Mail(MailEnum.CLICK_CODEX, MailEnum.SPEND_PREMIUM)]
        [Mail(MailEnum.QUEST_COMPLETE_MODAL)]
        [Mail(MailEnum.REBIRTH_CREATURES_COINS)]
        [Mail(MailEnum.BUY_MYSTERY_BOX_LUXURY_ACTION)]
        [Mail(MailEnum.GAIN_RUB)]
        [Mail(MailEnum.CLAIM_ALL_REWARD)]
        void refresh(TrophyEnum inTrophyEnum)
        {
            if (!_rep.isActiveEra(inTrophyEnum))
                return;
        }
    }
}
