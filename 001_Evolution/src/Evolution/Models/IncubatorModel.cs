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

		/// <summary>
		/// Яйцо (в хранилище или в инкубаторе): справка о нём по номеру его биома и его картинка.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public int IncubatorInfoId => (int)typeEgg;

		[Newtonsoft.Json.JsonIgnore]
		public string SpriteName => "egg" + typeEgg;
	}
}
