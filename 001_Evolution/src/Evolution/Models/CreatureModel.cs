using System;

namespace Evolution.Models
{
	/// <summary>
	/// Модель существа.
	/// </summary>
	[Serializable]
	public struct CreatureModel
	{
		/// <summary>
		/// Уровень.
		/// </summary>
		public int level;

		/// <summary>
		/// Текущий скин существа.
		/// </summary>
		public BranchType typeSkin;

		/// <summary>
		/// Конструктор существа модели.
		/// </summary>
		/// <param name="inLevel"> Уровень </param>
		/// <param name="inTypeSkin"> Тип скина </param>
		public CreatureModel(int inLevel, BranchType inTypeSkin)
		{
			// level holds the evolution level, and typeSkin is the chosen branch; BoosterPackModel
			// uses BranchType.Random to mean no skin.
			this.level = inLevel;
			this.typeSkin = inTypeSkin;
		}
	}

}
