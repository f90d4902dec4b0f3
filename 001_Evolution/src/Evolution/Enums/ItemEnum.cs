#pragma warning disable 649

namespace Evolution.Enums
{
	/// <summary>
	/// none is the default 0; the items' numbering starts at 1.
	/// </summary>
	public enum ItemEnum
	{
		none=0,
		BOOSTER_1=1,
		BOOSTER_PACK_COMMON,
		BOOSTER_PACK_EPIC,
		CREATURE,
		SKIN_,
		EGG,
		QUEST_POINT,
		TREASURE_POINT
	}
}
