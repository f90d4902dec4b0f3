using System;
using System.Collections.Generic;
using Evolution.Observer;
using UnityEngine;

namespace Evolution.Models
{
	/// <summary>
	/// Модель ивента.<br></br>
	/// Данная модель является экземпляром
	/// для десериализации json файла и контейнером
	/// ивента пособию возвращения кулдауна призрака.
	/// </summary>
	[Serializable]
	public partial class EventModel
	{
		/// <summary>
		/// Название ивента
		/// </summary>
		public string EventName;

		/// <summary>
		/// Состояние ивента.
		/// </summary>
		public EventStatus status;

		/// <summary>
		/// День недели ивента.
		/// </summary>
		public List<int> dayly;

		/// <summary>
		/// Состояние включённости ивента.
		/// </summary>
		[NonSerialized]
		public bool isEnabled;

		/// <summary>
		/// Дата старта ивента.
		/// </summary>
		[NonSerialized]
		public int startDate;

		/// <summary>
		/// Дата окончания ивента.
		/// </summary>
		[NonSerialized]
		public int endDate;

		/// <summary>
		/// Кулдаун для получения призрака.
		/// </summary>
		[NonSerialized]
		public float cooldownGhost;

		/// <summary>
		/// Кулдаун для получения призрака после клика призраком
		/// </summary>
		[NonSerialized]
		public float cooldownGhostAfterClick;

		/// <summary>
		/// Текущий кулдаун.
		/// </summary>
		[NonSerialized]
		public float cooldownTime;

		/// <summary>
		/// Общее количество бонусной валюты, выданной за событие.
		/// </summary>
		[NonSerialized]
		public float gems;

		/// <summary>
		/// Количество валюты, доступной получить за каждые метры
		/// </summary>
		[NonSerialized]
		public float maximumGemsOfDay;

		[NonSerialized]
		public int currentTime;

		public void merge(EventModel inMergeModel)
		{
			isEnabled = inMergeModel.isEnabled;
			startDate = inMergeModel.startDate;
			endDate = inMergeModel.endDate;
			// настройки ивента приходят из конфига
			dayly = inMergeModel.dayly;
			cooldownGhost = inMergeModel.cooldownGhost;
			cooldownGhostAfterClick = inMergeModel.cooldownGhostAfterClick;
			cooldownTime = inMergeModel.cooldownTime;
			maximumGemsOfDay = inMergeModel.maximumGemsOfDay;
		}

		private int currentDays()
		{
			// Day numbers run from Monday = 1 to Sunday = 7, taken in the event time zone.
			return Utils.getCurrentDateTime().AddSeconds(GameController.instance.getSecondsToUTCEvent()).DayOfWeek == DayOfWeek.Sunday ? 7: (int) Utils.getCurrentDateTime().AddSeconds(GameController.instance.getSecondsToUTCEvent()).DayOfWeek;
		}

		/// <summary>
		/// Состояние активированности ивента.
		/// </summary>
		public bool showing
		{
			get
			{
				return this.status == EventStatus.active|| this.status == EventStatus.prepare;
			}
		}

		/// <summary>
		/// Состояние готовности к работе.
		/// </summary>
		private bool ready
		{
			get
			{
				return this.dayly != null && this.cooldownGhost > 0 && this.cooldownTime > 0;
			}
		}

		/// <summary>
		/// Состояние вопрсроса: "Закончил ли ивент свою работу?".
		/// </summary>
		public bool itIsDone
		{
			get
			{
				// && binds tighter than ||, so the event is done when it is ready and closed, or
				// when currentTime has reached cooldownTime whatever ready says.
				return this.ready &&
						this.status == EventStatus.completed ||
						this.currentTime >= this.cooldownTime;
			}
		}
		
		/// <summary>
		/// Состояние вопрсроса: "Готов ли ивент показываться?".
		/// </summary>
		public bool showingFirst
		{
			get
			{
				return this.ready &&
						this.dayly.FindIndex((day) => { return day == (int)Utils.getCurrentDateTime().DayOfWeek; }) != -1 &&
						this.status != EventStatus.completed;
			}
		}

		/// <summary>
		/// Настройка ивента для запуска.
		/// </summary>
		public void toClose()
		{
			this.status = EventStatus.completed;
		}

		public void toActive()
		{
			// установка событий в проигрывающее состояние
			this.status = EventStatus.active;
			// сброс таймера
			this.currentTime = 0;
		}

		/// <summary>
		/// Клик по призраку.
		/// </summary>
		/// <returns> Возвращает ивент кулдаун призрака </returns>
		public float click(int inIndexWorld)
		{
			// списание кулдауна за клик
			this.cooldownTime -= this.cooldownGhostAfterClick;
			// увеличение бонусной валюты
			this.gems += GameController.instance.Event.GemsPerClick.Get[inIndexWorld];
			// проверка на минимум
			if (this.gems < 0)
				this.gems = 0;

			// возврат кулдауна для призрака
			return this.cooldownGhostAfterClick;
		}

		[Newtonsoft.Json.JsonIgnore]
		public int storedEventDay
		{
			get { return PlayerPrefs.GetInt("DayEvent"); }
			set 
			{
				// The value is saved right away; the computed day is only logged.
				PlayerPrefs.SetInt("DayEvent", value);
				PlayerPrefs.Save();
				int day = Utils.getCurrentDateTime().AddSeconds(GameController.instance.getSecondsToUTCEvent()).DayOfWeek == DayOfWeek.Monday
					? 2 : (int)Utils.getCurrentDateTime().AddSeconds(GameController.instance.getSecondsToUTCEvent()).DayOfWeek;
				Debug.Log("DAY: " + day + " " + Utils.getCurrentDateTime().AddSeconds(GameController.instance.getSecondsToUTCEvent()).DayOfWeek);
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool endDay
		{
			get
			{ 
				// True at most once per Monday: it needs a stored non-zero day different from
				// today, and then writes today.
				if (Utils.getCurrentDateTime().AddSeconds(GameController.instance.getSecondsToUTCEvent()).DayOfWeek == DayOfWeek.Monday
					&& storedEventDay != currentDays() && storedEventDay != 0)
				{
					storedEventDay = currentDays();
					return true;
				}

				else
					return false;
			}
		}

		public void updateTick(float inDeltaTime)
		{

			if (itIsDone)
			{
				this.toClose();
				GameController.instance.redraw(RedrawType.CLOSE_EVENT);
				return;
			}

			// The cast truncates each delta, so a frame shorter than one second adds 0.
			this.currentTime += (int)inDeltaTime;
			GameController.instance.PublisherMain.sendMail(MailEnum.CHANGE_COOLDOWN_EVENT,
				this.cooldownGhost - this.currentTime);
			GameController.instance.PublisherMain.sendMail(MailEnum.UPDATE_MONEY_EVENT);
			GameController.instance.PublisherMain.sendMail(MailEnum.UPDATE_COOLDOWN_EVENT_BUTTON,
				this.cooldownGhost - this.currentTime);
		}

		public bool doSpawnGhost()
		{
			// A ghost is due once the elapsed time reaches cooldownGhost.
			return this.cooldownGhost <= this.currentTime;
		}
	}
}
