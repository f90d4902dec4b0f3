using UnityEngine;
using Evolution.Models;

namespace Evolution.Managers {
    public class InventoryManager {
      [DagonInjection(Dagon.Injection.SELF)] private BoosterManager   _BM;


     /// <summary>
     /// Receives the opened pack's items; callback may be null until someone assigns it.
     /// </summary>
     public delegate void CallbackBoosterPackOpened(BoosterPackItem[] inBoosterPack);
      public CallbackBoosterPackOpened callback;

     public void useItem( Item inItem) {
    }

     public void pickUpItem(Item inItem) {
    }
    }
}
