using System;
using Evolution.DBs;

namespace Evolution.Models
{
	/// <summary>
	/// Цены лаборатории: открытие инкубатора стоит CostIncubator кристаллов на каждый открытый.
	/// </summary>
	[Serializable]
	public class MultiplierDataModel
	{
		public int CostIncubator = DBGameConfig.Instance.gameConfigItem.settings.costIncubator;
	}
}
