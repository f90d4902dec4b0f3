/*
 * Runs the ascension pack offer. check opens it when the offer's next interval is enabled and its
 * condition equals the manual timer. Unlocking picks a random weekly offer's ascension level,
 * stores it in PlayerPrefs and shows AscensionPackRoot with a one-modulator Clicks model. The show
 * is skipped if any enabled interval in the weekly structure fails validation at the current UTC
 * time. On Monday, newDay deletes the stored PlayerPrefs key.
 */
using System;
using System.Collections.Generic;
using Evolution.Enums;
using Evolution.Managers.Zoo;
using Evolution.Models;
using Evolution.Extensions;
using Evolution.UIControllers.Ascension.AscensionIncreaseModulatorType;
using Mr.ObraRa.Scripts.Models;
using UnityEngine;
using Evolution.UIControllers.Ascension.Serialize;
using Simple;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Game.UI.Tooltip;

namespace Evolution.Managers.Offers
{
    public class AscensionPackOffer : BaseOffer
    {
        private List<OfferModel> weeklyOffers;
        

        protected override bool check()
        {
            if (!isUnlocked())
                return false;


            var data = _data.offerCollection.nextOfferIntervals[(int) OFFERENUM].next;
            // Only a numeric condition parses, because long.Parse throws on anything else. On a
            // match the interval is advanced before true is returned.
            if (data.enable && long.Parse(data.condition) == _data.offerCollection.MANUAL_TIMER)
            {
                _data.offerCollection.UpdateNextOfferStruct(OFFERENUM);
                return true;
            }

            return false;
        }

        protected override void unlockedFirst()
        {
            unlockedlevel(0);
        }

        [Mail(MailEnum.TIMEOVER + Global.OFFERS_OFFSET)]
        void unlockedlevel(int indexCreature)
        {
            int unlockFromCreatureAscension =
                (weeklyOffers.GetRandom() as IUnlockCreature).WhichCreatureElementAscension();
            // The key is the prefix joined with the offer enum, and the stored value is one below
            // the level. For example, ascension 3 is saved as 2.
            PlayerPrefs.SetInt(Global.OFFERS_LOCK_DATA_MODULATOR + OFFERENUM, unlockFromCreatureAscension - 1);

            AscensionSerializeModel serializeModel = new AscensionSerializeModel
            {
                level = (byte) unlockFromCreatureAscension, modulators = new[] {8f},
                modulatorsType = new List<AscensionIncreaseModulatorTypeEnum?>()
                    {AscensionIncreaseModulatorTypeEnum.Clicks}
            };

            OfferEnum[] logic =
                EvolutionStructure.EVOLUTION_STRUCTURE_WEEKLY.Get<OfferModel>() as OfferEnum[];

            // If one enabled weekly interval fails validate, the method ends before the interval
            // is advanced or the root is shown. A null logic array skips the whole check.
            if (logic != null)
                for (int i = 0; i < logic.Length; i++)
                    if (_data.offerCollection.nextOfferIntervals[(int) logic[i]].next.enable)
                        if (!_data.offerCollection.nextOfferIntervals[(int) logic[i]].validate(DateTime.UtcNow))
                            return;

            _data.offerCollection.UpdateNextOfferStruct(OFFERENUM);

            
            UIController
                .Instance
                .showRoot<AscensionPackRoot>(serializeModel);
        }

        [Mail(MailEnum.MERGER_CREATURE)]
        void newDay(DayOfWeek inDayOfWeek)
        {
            // On any day but Monday the stored key stays in place.
            if (inDayOfWeek != DayOfWeek.Monday)
            {
                return;
            }
            PlayerPrefs.DeleteKey(Global.OFFERS_LOCK_DATA_MODULATOR + OFFERENUM);
        }

        public static int getSkinEraFromOffer(OfferModel inOfferModel)
        {
            var p = (IUnlockCreature) inOfferModel;

            return p.WhichCreatureElementAscension();
        }

        protected override void cheat()
        {
        }
    }
}
