/*
 * Answers how many items of a kind and evolution level the player holds by reading the saved
 * inventory, and holds a callback for opened booster packs.
 */
using UnityEngine;
using Evolution.Models;

namespace Evolution.Managers {
    public class InventoryManager {
      [DagonInjection(Dagon.Injection.SELF)] private BoosterManager   _BM;


     public delegate void CallbackBoosterPackOpened(BoosterPackItem[] inBoosterPack);
      public CallbackBoosterPackOpened callback;

     /// <summary>
     /// Сколько предметов этого вида и уровня в инвентаре игрока.
     /// </summary>
     public int getItemCount(Evolution.Enums.ItemEnum inItemEnum, int inEvoLevel = 0) {
        // Reads the PersistentData singleton directly; callers that omit inEvoLevel ask about
        // level 0.
        return PersistentData.Instance.inventory.getItemCount(inItemEnum, inEvoLevel);
     }

     public void useItem( Item inItem) {
    }

     public void pickUpItem(Item inItem) {
    }
    }
}
