/*
 * Offer group tags, with any as the first and default value.
 */
namespace Evolution.Enums
{
	public enum OfferTypeEnum
	{
		any,
		group1,
		group2,
		group3,
		group4,
		group5,
		group6,
		group7
	}
}
