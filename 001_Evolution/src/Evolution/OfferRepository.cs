/*
 * Implements IOfferRepository without holding any offers: every lookup, including listOffers,
 * returns null, and the add, remove, removeOffer and clear methods have empty bodies, so callers
 * receive null for any offer they request.
 */
using System.Collections.Generic;
using Evolution.Enums;
using Evolution.Models;

namespace Evolution
{
    public class OfferRepository : IOfferRepository
    {
        private List<OfferModel> listOffers
        {
            get { return null; }
        }

        public void addOffer(OfferModel inOfferModel)
        {
        }

        public void remove(OfferModel inOfferModel)
        {
        }

        public void removeOffer(OfferModel inOfferModel)
        {
        }

        public OfferModel getFirstOutOffer()
        {
            return null;
        }

        public void clear()
        {
        }

        public OfferModel findOffer(OfferEnum inName)
        {
            return null;
        }

        public OfferModel findOfferByBundle(string inBundle)
        {
            return null;
        }

        private PersistentData _data;
    }
}
