using System.Collections.Generic;
using System.Linq;
using Evolution.Enums;
using UnityEngine;

namespace Evolution.Models
{

	/// <summary>
	/// Модель инвентаря.
	/// </summary>
	[System.Serializable]
	public class InventoryModel
	{

		/// <summary>
		/// Список предметов.
		/// </summary>
		public List<Item> items;

		/// <summary>
		/// Все существа, собранные в инвентаре.
		/// </summary>
		public List<Item> creaturesAll;

		/// <summary>
		/// Инвентарь после сброса мира.
		/// </summary>
		public bool isWorldReset;

		public InventoryModel()
		{
			items = new List<Item>();
			creaturesAll = new List<Item>();
		}

		public InventoryModel(bool inResetWorld) : this()
		{
			isWorldReset = inResetWorld;
		}

		/// <summary>
		/// Добавление предмета в инвентарь
		/// </summary>
		/// <param name="inItem"> Предмет </param>
		public void Add(Item inItem)
		{
			// Items merge when both type and evolevel match; otherwise the item object passed in
			// is stored as it is.
			var item = items.Find(i => i.type == inItem.type && i.evoLevel == inItem.evoLevel);
			if(item != null)
			{
				item.value += inItem.value;
				UnityEngine.Debug.Log("Add " + inItem.type + " " + inItem.evoLevel);
			}
			else
			{
				items.Add(inItem);	
			}
		}

		/// <summary>
		/// Удаление предмета из инвентаря.
		/// </summary>
		/// <param name="inItem"> Предмет </param>
		private void remove(Item inItem)
		{
			items.Remove(inItem);
		}

		/// <summary>
		/// Проверяет, хватает ли указанного предмета для совершения действия.
		/// </summary>
		/// <param name="inItem"></param>
		/// <returns>True, если хватает. False, если нет</returns>
		public bool Spent(Item inItem)
		{
			// Matches on type and evolevel, as Add stores them.
			var item = items.Find((i) => { return i.type == inItem.type && i.evoLevel == inItem.evoLevel; });
			if (item != null)
			{
				if (item.value >= inItem.value)
				{
					// Nothing is deducted unless the whole amount is there; a count that falls to
					// zero stays in the list.
					item.value -= inItem.value;
					Debug.Log("Spent " + inItem.type + " " + inItem.value);
					return true;
				}
				else
				{
					Debug.LogWarning("Неккорректное количество предмета в инвентаре " + inItem.type);
					return false;
				}
			}
			else
			{
				Debug.LogWarning("Неккорректный предмет: " + inItem.type);
				return false;
			}
		}

		/// <summary>
		/// Получить количество предметов в инвентаре.
		/// </summary>
		public int Count
		{
			// Adds up counts across every type and level.
			get { return this.items.Sum(i => i.value); }
		}

		/// <summary>
		/// Получить количество указанного типа предметов в инвентаре.
		/// </summary>
		/// <param name="inItemEnum"> Тип предмета </param>
		/// <returns> Возвращает количество предметов определённого типа </returns>
		public int getItemCount(ItemEnum inItemEnum, int inEvoLevel = 0)
		{
			var item = this.getItem(inItemEnum, inEvoLevel);
			return item != null ? item.value : 0;
		}

		/// <summary>
		/// Получить соответсвующий предмет в инвентаре
		/// </summary>
		/// <param name="inItemEnum"> Предмет сравнения </param>
		/// <returns> Найденый предмет, или null, если предмет не найден </returns>
		public Item getItem(ItemEnum inItemEnum, int inEvoLevel = 0)
		{
			// Returns null when there is no entry of this type at exactly this level.
			return items.Find((i) => { return i.id == inItemEnum && i.evoLevel == inEvoLevel;});
		}
	}
}
