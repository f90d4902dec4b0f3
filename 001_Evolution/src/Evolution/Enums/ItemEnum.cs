#pragma warning disable 649

namespace Evolution.Enums
{
	/// <summary>
	/// Numbering starts at 1, so a default of 0 matches no named member.
	/// </summary>
	public enum ItemEnum
	{
		none=1,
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
