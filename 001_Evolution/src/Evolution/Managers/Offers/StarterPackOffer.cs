/*
 * First unlock only triggers the OFFER_STARTERPACK message with false; it shows nothing itself.
 */
using Mr.ObraRa.Scripts.Models;
using UnityEngine;

namespace Evolution.Managers.Offers {
    public class StarterPackOffer : BaseOffer
    {
        protected override void unlockedFirst()
        {
            this.trigger(MailEnum.OFFER_STARTERPACK, false);
        }

        
        protected override void cheat()
        {
        }
    }
}
