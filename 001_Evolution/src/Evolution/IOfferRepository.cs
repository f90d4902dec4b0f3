/*
 * Contract for a store of offers that can be added, removed, cleared, and looked up by name or
 * bundle string.
 */
using Evolution.Enums;
using Evolution.Models;
using UnityEngine;

namespace Evolution
{
	public interface IOfferRepository
	{
		void addOffer(OfferModel inOfferModel);

		void removeOffer(OfferModel inOfferModel);

		void clear();

		OfferModel getFirstOutOffer();

		OfferModel findOffer(OfferEnum inName);

		OfferModel findOfferByBundle(string inBundle);
	}
}
