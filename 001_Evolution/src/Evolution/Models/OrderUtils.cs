using System.Collections.Generic;
using System.Linq;
using Evolution.Enums;

namespace Evolution.Models
{
    /// <summary>
    /// Особые предметы заказов: они подходят на любом уровне.
    /// </summary>
    public static class OrderUtils
    {
        private static readonly List<Item> specialItems = new List<Item>();

        public static Item getSpecialItemById(ItemEnum inId)
        {
            return specialItems.FirstOrDefault(item => item.id == inId);
        }
    }
}
