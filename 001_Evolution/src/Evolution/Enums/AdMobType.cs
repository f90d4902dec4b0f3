/*
 * Ad placement kinds; none is first, so it is the default value.
 */
namespace Evolution.Enums
{
	public enum AdMobType
	{
		none,
		Gems,
		Creatures,
		Coins,
		PigX2,
		IncomeX2,
		WarpAD,
		Merger,
		DailyRestore,
		GoE_reward_high,
		GoE_reward_medium,
		GoE_reward_low,
		GoE_reward_manual,
		VideoReward,
		Banner,

	}
}
