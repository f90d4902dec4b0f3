/*
 * Opens the coins pack. check requires the offer to be unlocked and inside its time zone. Both
 * first unlock and the timer message show CoinsPackRoot with the offer's model from the
 * repository.
 */
using Evolution.Enums;
using Evolution.Models;
using Evolution.Managers;
using Evolution.Extensions;
using Evolution.UIControllers.Shop.Coins;

namespace Evolution.Managers.Offers {
    public class CoinsPackOffer : BaseOffer
    {
        protected override bool check() {
            if (!isUnlocked())
                return false;


            return _data.offerCollection.OFFER_IN_TIMEZONE(OFFERENUM);
        }

        protected override void unlockedFirst()
        {
            startGC();
        }
        
        [Mail(MailEnum.TIMEOVER + Global.OFFERS_OFFSET)]
        void startGC()
        {
            UIController
                .Instance
                .showRoot<CoinsPackRoot>(offerRepository.getOfferModel(OFFERENUM));
        }
        
        protected override void cheat() { }
    }
}
