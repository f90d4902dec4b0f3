using System;

namespace Evolution.Models
{
	/// <summary>
	/// Модель базового существа.
	/// </summary>
	[Serializable]
	public class BaseCreatureModel
	{
		/// <summary>
		/// Текущий уровень существа.
		/// </summary>
		public int level;

		/// <summary>
		/// Сравнение базовых моделей.
		/// </summary>
		/// <param name="inBaseCreatureModel"> Сравниваемая модель </param>
		/// <returns> Состояние идентичности </returns>
		public virtual bool Equals(BaseCreatureModel inBaseCreatureModel)
		{
			// Only level is compared; the parameter must not be null. This overload does not
			// override object.Equals.
			return this.level == inBaseCreatureModel.level;
		}

		public override string ToString()
		{
			return string.Format("[BaseCreatureModel level:{0}]",  level);
		}
	}

}
