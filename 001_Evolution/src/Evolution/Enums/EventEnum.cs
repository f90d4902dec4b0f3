/*
 * Event kinds; CLICK_MOB is the only member and so also the default.
 */
#pragma warning disable 649


namespace Evolution.Enums
{
	public enum EventEnum
	{
		CLICK_MOB
	}
}
