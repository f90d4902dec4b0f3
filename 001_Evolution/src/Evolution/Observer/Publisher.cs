using System.Collections.Generic;
using Evolution.Managers;
using UnityEngine;

namespace Evolution.Observer
{

	/// <summary>
	/// Класс публикации почты.
	/// </summary>
	public class Publisher {

		/// <summary>
		/// Словарь типов почты и списков подписчиков на почту.
		/// </summary>
		private Dictionary<MailEnum, List<ISubcriber>> subsribers = new Dictionary<MailEnum, List<ISubcriber>>();

		/// <summary>
		/// Список отправленных почт.
		/// </summary>
		private List<Mail> lastTickMails = new List<Mail>();

		public Publisher()
		{
			foreach (MailEnum mailName in System.Enum.GetValues(typeof(MailEnum)))
				subsribers[mailName] = new List<ISubcriber>();
		}

		/// <summary>
		/// Добавление обёрнутой функции как подписчика.
		/// </summary>
		/// <param name="inMailName"> Тип почты, которую нужно слушать </param>
		/// <param name="inTarget"> Целевая функция обработки </param>
		public void addSub(MailEnum inMailName, ISubcriber inTarget)
		{
			// The list for the mail type must already be in the dictionary, otherwise the indexer
			// throws.
			subsribers [inMailName].Add (inTarget);
		}

		/// <summary>
		/// Удаление обёрнутой функции как подписчика.
		/// </summary>
		/// <param name="inMailName"> Тип почты, которую нужно слушать </param>
		/// <param name="inTarget"> Целевая функция обработки </param>
		public void removeSub(MailEnum inMailName, ISubcriber inTarget)
		{
			subsribers[inMailName].Remove(inTarget);
		}

		/// <summary>
		/// Удаление объекта, как подписчика на все обрабатывыемые почты.
		/// </summary>
		/// <param name="inOwner"> Объект подписчика </param>
		public void removeAllEventMediatorOwner(object inOwner)
		{
			foreach(KeyValuePair<MailEnum, List<ISubcriber>> iter in subsribers)
			{
				int count = iter.Value.Count;
				for (int i = 0; i < count; i++)
				{
					// When an item is removed the index and count step back, so the element that
					// shifts into slot i is still checked.
					if (iter.Value[i].getOwner().Equals(inOwner))
					{
						iter.Value.RemoveAt(i);
						i--;
						count--;
					}
				}
			}
		}

		/// <summary>
		/// Метод, каждый кадр сбрасывающий список почты.
		/// </summary>
		public void tick()
		{
			// Clearing each tick lets untargeted mail of the same name go out once per tick.
			this.lastTickMails.Clear ();
		}

		/// <summary>
		/// Отправка почты.
		/// </summary>
		/// <param name="inMail"> Почта </param>
		public void sendMail(Mail inMail)
		{
			if (inMail.target == null)
			{
				// если у почты цель не была указана, то обработка обычная

				// если в этом тике уже была составлена, такая почта, то не обрабатываем
				if (this.lastTickMails.Exists((m) => { return m.name == inMail.name; }))
					return; // игнор

				// проверка того, что почта нуждается в обработке
				if (inMail.name != MailEnum.NONE)
				{
					Debug.Log ("NAME: " + inMail.name);
					// отправление почты
					this.sendMailNow(inMail);
				}
			}
			else
			{
				// если у почты указан получатель, то почта отправляется прямиком ему
				foreach (ISubcriber sub in this.subsribers[inMail.name])
				{
					// Targeted mail skips the once-per-tick filter and isSkip, and is not recorded
					// in lastTickMails.
					if (sub.Equals(inMail.target) || sub.getOwner().Equals(inMail.target))
						sub.sendMail(inMail);
				}
			}
		}

		/// <summary>
		/// Отправка почты.
		/// </summary>
		/// <param name="inMailName"> Тип почты </param>
		/// <param name="inData"> Данные почты </param>
		/// <param name="inTarget"> Целевой подписчик </param>
		public void sendMail(MailEnum inMailName, [System.Runtime.InteropServices.Optional] object inData, [System.Runtime.InteropServices.Optional] ISubcriber inTarget)
		{
			// создание новой почты, исходя из заданных параметров
			Mail mail = new Mail();
			mail.name = inMailName;
			mail.target = inTarget;
			mail.data = inData;
			// отправка почты
			this.sendMail(mail);
		}

		/// <summary>
		/// Отправка в главную тему почты.
		/// </summary>
		/// <param name="inMailName"> Тип почты </param>
		/// <param name="inData"> Данные почты </param>
		/// <param name="inTarget"> Целевой подписчик </param>
		public void sendToMainThreadMail(MailEnum inMailName, [System.Runtime.InteropServices.Optional]object inData, [System.Runtime.InteropServices.Optional]ISubcriber inTarget)
		{
			// создание новой почты, исходя из заданных параметров
			Mail mail = new Mail();
			mail.name = inMailName;
			mail.target = inTarget;
			mail.data = inData;
			// отправка почты
			ThreadManager.executeOnMainThread<Publisher>(new MailHandler<Publisher>(this.sendMail), GameController.instance.PublisherMain, mail);
		}

		/// <summary>
		/// Отправка сразу почты без проверок.
		/// </summary>
		/// <param name="inMail"> Почта </param>
		private void sendMailNow(Mail inMail)
		{
			// получение списка подписчиков
			List<ISubcriber> lSub = this.subsribers [inMail.name];
			// если ни у кого нету подписок на отправляемую почту, то обработчик пропускает запрос
			if (lSub.Count == 0)
				return;
			// отправляем каждой обёрнутой функции - подписчику почту 
			foreach (ISubcriber sub in lSub)
			{
				// если подписчик не ожидает эту почту, то почта не передаётся
				if (sub.isSkip (inMail.name))
					continue;

				// Mail is recorded as sent only after it has been delivered to at least one
				// subscriber list that is not empty.
				sub.sendMail (inMail);
			}

			// добавляем данную почту в инфо вектор
			lastTickMails.Add(inMail);
		}

		public class SubcriberMediator : ISubcriber
		{
			/// <summary>
			/// Функция обърачательщик.
			/// </summary>
			private MailHandler method;

			/// <summary>
			/// Владелец.
			/// </summary>
			private object owner;

			public SubcriberMediator(MailHandler inMethod, object inOwner)
			{
				this.method = inMethod;
				this.owner = inOwner;
			}

			/// <summary>
			/// Отправка почты в данный подписчик.
			/// </summary>
			/// <param name="inMail"> Почта </param>
			public void sendMail(Mail inMail)
			{
				// Calls the wrapped delegate directly, so method must be set before any mail
				// arrives.
				this.method(inMail);
			}

			/// <summary>
			/// Получение владельца подписчика.
			/// </summary>
			/// <returns> Владелец </returns>
			public object getOwner()
			{
				return this.owner;
			}

			/// <summary>
			/// Обёртка подписана только на ту почту, которую ждёт её метод.
			/// </summary>
			public bool isSkip(MailEnum inMailName)
			{
				return false;
			}
		}

	}
}
