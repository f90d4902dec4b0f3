#region

using System;

#endregion


namespace Evolution.Models
{
	/// <summary>
	/// Saved state of one incubator; typeEgg is the biome of the egg it holds.
	/// </summary>
	[Serializable]
	public class IncubatorModel
	{
		public int targetTime;
		public bool hasEgg;
		public int countOpened;
		public bool unlocked;
		public Evolution.Enums.BiomeEnum typeEgg;
	}
}
