/*
 * Shows the booster pack through refreshBoosterPack, both when the offer timer message arrives and
 * when the offer is first unlocked. For the BOOSTER offer the root appears only once the booster
 * selector condition is completed. Other offer kinds using this class show it unconditionally.
 * OFFER_START is triggered only after the root is shown.
 */
using Evolution.Enums;
using Evolution.Managers.Zoo;
using Evolution.Models;
using Mr.ObraRa.Scripts.Models;
using UnityEngine;
using Random = UnityEngine.Random;
using Evolution.Managers;
using Evolution.Collections;
using Evolution.Managers.FeedingMini.Data;
using Evolution.UIControllers.Ascension.AscensionIncreaseModulatorType;
using Evolution.UIControllers.Ascension.Serialize;
using Evolution.UIControllers.Feeding;
using Evolution.UIControllers.Inventory.InventoryBoosterModelComponent;
using Evolution.UIControllers.Inventory.InventoryBoostersComponent;
using Evolution.Alias;
using System;
using Evolution.Extensions;
using Evolution.UIControllers.Ascension;
using Evolution.Local;
using Simple;
using Evolution.Exchanges;
using UnityEngine.UI;
using Evolution.Business.Challenges.Serialize;
using Evolution.UIControllers.Quests;
using Evolution.UIControllers.Timer;
using UnityEngine.EventSystems;
using Game.UI.Tooltip;


namespace Evolution.Managers.Offers
{
    public class BoosterOffer : BaseOffer
    {
        protected override void unlockedFirst()
        {
            refreshBoosterPack();
        }

        [Mail(MailEnum.TIMEOVER + Global.OFFERS_OFFSET)]
        private void refreshBoosterPack()
        {
            // The || short-circuits, so the selector condition is consulted only for the BOOSTER
            // offer.
            if (OFFERENUM != OfferEnum.BOOSTER || _data.selectorsData.isConditionCompletedBooster())
            {
                UIController
                    .Instance
                    .showRoot<BoosterRoot>(offerRepository.getOfferModel(OFFERENUM));

                this.trigger(MailEnum.OFFER_START);
            }
        }

        protected override void cheat() { }
    }
}
