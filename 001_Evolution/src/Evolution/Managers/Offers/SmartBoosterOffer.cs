/*
 * Drives the smart booster offer through persisted timers. check refuses when the offer is locked
 * or has no boosters. It also refuses during an unfinished tutorial when no redirect is shown and
 * the interval UID is low. Otherwise it parses offerTimer, refreshes the timers and clears enable.
 * While enable is set, each merge message compares now with the stored window and calls tick. tick
 * advances the interval, validates victory and opens the offer for creature 0. Opening resets the
 * stored offer data, shows SmartBoosterRoot built from persisted data and triggers OFFER_START.
 */
using System;
using System.Collections.Generic;
using Evolution.Managers.FeedingMini.Data;
using Evolution.Managers.Zoo;
using Evolution.Models;
using Mr.ObraRa.Scripts.Models;
using UnityEngine;
using Evolution.Managers;
using Evolution.Enums;
using System.Linq;

using Random = UnityEngine.Random;
using Evolution.Extensions;
using Simple;
using Evolution.Business.Challenges.Serialize;
using Evolution.Local;
using UnityEngine.UI;
using Evolution.UIControllers.Quests;
using UnityEngine.EventSystems;
using Game.UI.Tooltip;

namespace Evolution.Managers.Offers {
    public class SmartBoosterOffer : BaseOffer
    {
        static readonly int MIN_SECONDS;
        static readonly int MULTIPLIER;
        static readonly int MAX_SECONDS;

        long offerTimer;
        List<int> listTimeOfEvo;

        protected override bool check() 
        {
            if (!isUnlocked() || _data.smartBoosterOffer.Boosters == null || _data.smartBoosterOffer.Boosters.Length == 0)
            {
                return false;
            }
            //offer only after tutorial (app restart while the modal is open)
            if (!_data.redirectData.getDisplayRedirect(OFFERENUM) && 
                _data.offerCollection.nextOfferIntervals[(int) OFFERENUM].UID < Global.OFFERS_OFFSET && 
                _data.tutorialNewData.isAllComplite == 0) {
                return false;
            }

            // TryParse leaves offerTimer at 0 when the string is not a number. unlockCreature
            // passes this field on, so its value is whatever the last check parsed.
            long.TryParse(_data.smartBoosterOffer.offerTimer, out offerTimer);


            if (_data.smartBoosterOffer.listTimeSE.Count == 0) 
                _data.smartBoosterOffer.listTimeSE = _data.smartBoosterOffer.listTimeOfEvo;

            
            _data.smartBoosterOffer.UpdateTimersEvo();
            _data.smartBoosterOffer.UpdateTimerSE();
            _data.smartBoosterOffer.UpdateOfferTimer();
            _data.smartBoosterOffer.enable = false;
            
            return true;
        }

        [Mail(MailEnum.MERGER_CREATURE)]
        void checkSmartBooster()
        {
            if (_data.smartBoosterOffer.enable) 
                if (DateTime.UtcNow.ToFileTimeUtc() >= long.Parse(_data.smartBoosterOffer.nextTimeSE) && DateTime.UtcNow.ToFileTimeUtc() <= long.Parse(_data.smartBoosterOffer.offerTimer))
                    tick();
        }


        [Mail(MailEnum.TIMEOVER + Global.OFFERS_OFFSET)]
        void unlockCreature(int indexCreature) {
            // An index past the shop list skips the condition, so the offer opens without it. A
            // failing cond stops the method before anything is reset or shown.
            if (indexCreature < _data.shopCreaturesCollection.items.Count)
            {
                if (!PersistentData.Instance.shopCreaturesCollection.items[indexCreature]
                    .cond(PersistentData.Instance.levelData.worldLevel))
                    return;
            }

            Global.ResetOfferDataSmartBooster();
            UIController
                .Instance
                .showRoot<SmartBoosterRoot>(new SmartBoosterOfferModel
                {
                    BoosterContainer = _data.smartBoosterOffer.Boosters,
                    offerTimer = offerTimer,
                    creature = _data.smartBoosterOffer.unlockData.creature,
                    cost = _data.smartBoosterOffer.unlockData.cost,
                    timer = _data.smartBoosterOffer.unlockData.timer
                });


            this.trigger(MailEnum.OFFER_START,1,1);
        }
        
        


        [Mail]
        void tick() {
            _data.smartBoosterOffer.UpdateNextOfferStruct(OFFERENUM);

            if (!_data.offerCollection.OFFER_IN_TIMEZONE(OfferEnum.SMART_BOOSTER)) return;
            
            _data.levelData.victoryValidate();

            unlockCreature(0);
        }

        protected override void cheat() { }
    }
}
