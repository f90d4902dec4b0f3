/*
 * Holds a serializable reward entry (kind, id, amount, level) and checks items against the current
 * map's rewards. For eggs, the level also serves as the creature kind.
 */
using System;
using Evolution.Enums;

namespace Evolution.Models
{
	
	[Serializable]
	public class Item
	{
		public TypeItem type;

		public ItemEnum id;

		public int value;

		public int evoLevel;

		/// <summary>
		/// Сколько существ выводит яйцо.
		/// </summary>
		public int hatchCount = 1;

		/// <summary>
		/// Вид существа из яйца: по его уровню.
		/// </summary>
		public ZooCreatureEnum getCreatureEnum()
		{
			return (ZooCreatureEnum)evoLevel;
		}

		
		/// <summary>
		/// Scans the current map's rewards for the first entry with the given id. A special item
		/// matches at once; otherwise a same-id entry at or above the given level must come at or
		/// after that position. Null input, or an id not in the rewards, gives false.
		/// </summary>
		public bool match(Item inItem)
		{
			if (inItem == null)
			{
				return false;
			}
			Item[] items = MapUtils.getCurrentMap().rewards.items;
			int i = 0;
			while (i < items.Length)
			{
				Item item = items[i];
				if (item.id != inItem.id)
				{
					i++;
				}
				else
				{
					if (OrderUtils.getSpecialItemById(item.id) != null)
					{
						return true;
					}
					bool flag = false;
					while (i < items.Length)
					{
						Item item2 = items[i];
						if (item2.id == inItem.id && item2.evoLevel >= inItem.evoLevel)
						{
							flag = true;
							break;
						}
						i++;
					}
					return flag;
				}
			}
			return false;
		}

		
		/// <summary>
		/// Яйцо случайного вида существа.
		/// </summary>
		public static Item getRandomEgg(int inValue = 1)
		{
			// Integer Range excludes its upper bound, so the level stays below the number of
			// creature kinds.
			return new Item { id = ItemEnum.EGG, value = inValue, evoLevel = UnityEngine.Random.Range(0, Enum.GetValues(typeof(ZooCreatureEnum)).Length) };
		}

		
		public static Item getCreature(int inEvoLevel, int inValue = 1)
		{
			return null;
		}

		
		public static Item getBooster(ItemEnum inItemEnum, int inValue = 1)
		{
			return null;
		}
	}
}
