/*
 * Trophy task kinds, with none as the zero default.
 */
using UnityEngine;

namespace Evolution.Managers.Trophy
{
	public enum TrophyTaskEnum
	{
		none,
		merge,
		reset,
		ascend,
		goldDNA,
		daily_reward,
		open_booster,
		combo_bonus,
		hatch_aliens,
		upgrade_biomes
	}
}
