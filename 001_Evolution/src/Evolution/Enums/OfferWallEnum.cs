/*
 * Offer-wall providers; DefaultOfferWall is the zero default.
 */
using UnityEngine;
#pragma warning disable 649

namespace Evolution.Enums
{
	public enum OfferWallEnum
	{
		DefaultOfferWall,
		IRONSOURCE,
		TENJIN
	}
}
