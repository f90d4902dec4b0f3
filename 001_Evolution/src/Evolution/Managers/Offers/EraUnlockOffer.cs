/*
 * On each world unlock past the tutorial step, picks the era-unlock offer for that world and
 * sometimes swaps it for a creature offer. It then advances that offer's next interval, and shows
 * EraUnlockModal only if the era-unlock offer is in its time zone. The interval is advanced even
 * when no modal is shown.
 */
using Evolution.Managers.Zoo;
using Evolution.Models;
using Mr.ObraRa.Scripts.Models;

using UnityEngine;
using Evolution.Enums;
using Evolution.Managers.Modals;
using Evolution.Managers;


using Random = UnityEngine.Random;
using System;

using Evolution.Extensions;

using UnityEngine.UI;
using Evolution.Local;

using UnityEngine.EventSystems;
using Game.UI.Tooltip;


namespace Evolution.Managers.Offers
{
    public class EraUnlockOffer : BaseOffer
    {
        [Mail(MailEnum.WORLD_UNLOCKED)]
        void worldUnlocked(int inIndexWorld)
        {
            if (_data.tutorialNewData.tutorialStep <= (int) TutorialStepEnum.VIP_ON_LEVEL_SPAWN_FEJSU) return;
            
            var tmp = EvolutionStructure.ERA_UNLOCK_OFFERS.getForWorld(inIndexWorld);
            var offer = new OfferModel();
            // Random.value lies between 0 and 1, so about one call in three takes the creature
            // offer. That happens only when checkForWorld finds one, at index 0 or above.
            if (Random.value < (1.0f / 3.0f) && EvolutionStructure.OFFER_CREATURES.checkForWorld(tmp) >= 0)
                offer = EvolutionStructure.OFFER_CREATURES[
                    EvolutionStructure.OFFER_CREATURES.checkForWorld(tmp)].getForWorld(inIndexWorld);
            else
                offer = tmp;

            _data.offerCollection.UpdateNextOfferStruct(offer.IRArg);

            if (_data.offerCollection.OFFER_IN_TIMEZONE(OfferEnum.ERA_UNLOCK) == false) return;

            UIController
                .Instance
                .showRoot<EraUnlockModal>(offer);
        }


        protected override void cheat()
        {
            _data.levelData.worldLevel = 10;
        }
    }
}
