/*
 * Describes a serializable shop offer with its price, timer, reward list and one-time flag. Its
 * static slots for named offers hold default values until something assigns them.
 */
using System;
using Evolution.Enums;

namespace Evolution.Models
{
	[Serializable]
	public struct OfferModel
	{
		
		public void copyFrom(OfferModel inOfferModel)
		{
		}

		public OfferEnum name;

		public OfferTypeEnum type;

		public int timeLeft;

		public int costInGems;

		public string bundle;

		public bool isCostInGems;

		/// <summary>
		/// Copying this struct copies only the array reference, so every copy shares one reward
		/// array.
		/// </summary>
		public RewardModel[] rewards;

		public bool once;

		/// <summary>
		/// Because these slots are struct values, each one holds its own copy. Changing a copy read
		/// from a slot leaves the slot itself unchanged.
		/// </summary>
		public static OfferModel STARTER_PACK;
        
		public static OfferModel SMART_BOOSTER;

		public static OfferModel ERA_UNLOCK_OFFER;

		public static OfferModel EPIC_CREATURES_PACK_DAILY_OFFER;

		public static OfferModel EPIC_CREATURES_PACK_DAILY_OFFER_MONDAY;

		public static OfferModel EPIC_CREATURES_PACK_DAILY_OFFER_TUESDAY;

		public static OfferModel EPIC_CREATURES_PACK_DAILY_OFFER_WEDNESDAY;

		public static OfferModel EPIC_CREATURES_PACK_DAILY_OFFER_THURSDAY;

		public static OfferModel EPIC_CREATURES_PACK_DAILY_OFFER_FRIDAY;

		public static OfferModel EPIC_CREATURES_PACK_DAILY_OFFER_SUTURDAY;

		public static OfferModel EPIC_CREATURES_PACK_DAILY_OFFER_SUNDAY;

		public static OfferModel WEEKEND_PACK;

		public static OfferModel BOOSTER_PACK;

		public static OfferModel COINS_PACK;

		public static OfferModel NONE;
	}
}
