/*
 * Serializable state of the starter and weekly offers: whether each was shown, whether it was
 * claimed, and its remaining time.
 */
using System;

namespace Evolution.Models
{
	[Serializable]
	public struct OffersStruct
	{
		public bool  starterOfferShowed;
		public float starterOfferTimeLeft;
		public bool  starterOfferClaimed;
		public bool  weeklyOfferShowed;
		public float weeklyOfferTimeLeft;
		public bool  weeklyOfferClaimed;

	    public void ResetSavedData()
	    {
	        // Resets every flag to false and both timers to 0.
	        this = default;
	    }
	}
}
