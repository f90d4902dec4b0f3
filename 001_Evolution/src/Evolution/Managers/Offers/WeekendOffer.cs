/*
 * Shows WeekendModal and triggers OFFER_START on the offer timer message or on first unlock, but
 * only if this offer's enum is WEEKEND. For any other enum both paths do nothing.
 */
using System;
using Evolution.Managers.Zoo;
using Evolution.Models;
using Mr.ObraRa.Scripts.Models;
using UnityEngine;
using Evolution.Enums;

using Random = UnityEngine.Random;
using Evolution.Local;
using Evolution.Extensions;

namespace Evolution.Managers.Offers {
    public class WeekendOffer : BaseOffer
    {
        protected override void unlockedFirst()
        {
            weekend();
        }

        [Mail(MailEnum.TIMEOVER + Global.OFFERS_OFFSET)]
        void weekend()
        {
            if (OFFERENUM == OfferEnum.WEEKEND){
                    UIController
                        .Instance
                    .showRoot<WeekendModal>();
                    
                this.trigger(MailEnum.OFFER_START);
            }
        }

        protected override void cheat() { }
    }

}
