using UnityEngine;

namespace Evolution.Models
{

	/// <summary>
	/// Класс модели дельты времени.
	/// </summary>
	public class DeltaTimeModel
	{
		/// <summary>
		/// Последнее время.
		/// </summary>
		private float lastTime;

		/// <summary>
		/// Общее время.
		/// </summary>
		private float time;

		/// <summary>
		/// Обновление дельта времени.
		/// </summary>
		public void update()
		{
			// lastTime holds the seconds since the previous update, and stays 0 until update has
			// been called with Time.time moving forward.
			this.lastTime = Time.time - this.time;
			this.time = Time.time;
		}

		/// <summary>
		/// Вывод состояния завершенности функции.
		/// </summary>
		/// <returns> Состояние завершения </returns>
		public bool isDone()
		{
			// Becomes true once update has run while Time.time was above the time stored before.
			return this.lastTime > 0;
		}

	}

}
