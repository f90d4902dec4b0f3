
/*
 * One booster pack entry: a reward type, an amount and a skin branch.
 */
namespace Evolution.Models
{
	public struct BoosterPackItem
	{
		public RewardType type;
		public int value;
		public BranchType typeSkin;
	}
}
