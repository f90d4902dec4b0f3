/*
 * Named offers; NONE is first, so it is the default value.
 */
namespace Evolution.Enums
{
	public enum OfferEnum
	{
		NONE,
		daily,
		ascension_pack,
		smart_booster,
		era_unlock_offer,
		weekend_pack,
		promo,
		boosters_pack,
		starter_pack,
		coins_pack
	}
}
