using System;
using System.Collections.Generic;

namespace Evolution.Models
{
	/// <summary>
	/// Хранилище яиц лаборатории (12 мест): яйца из груза шаттла.
	/// </summary>
	[Serializable]
	public class EggStorageModel
	{
		public List<EggStorageItem> EggStorageList = new List<EggStorageItem>();
	}
}
