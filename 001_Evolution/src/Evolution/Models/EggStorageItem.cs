using System;

namespace Evolution.Models
{
	/// <summary>
	/// Яйцо в хранилище лаборатории: его биом (typeEgg) ждёт инкубатора.
	/// </summary>
	[Serializable]
	public class EggStorageItem
	{
		public IncubatorModel model;
	}
}
