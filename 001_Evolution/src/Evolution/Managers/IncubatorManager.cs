using UnityEngine;
using Evolution.Models;
using UnityEngine.Events;
using Evolution.Enums;
namespace Evolution.Managers {
    public class IncubatorManager {
     [DagonInjection(Dagon.Injection.SELF)] private PersistentData    _data;
     [DagonInjection(Dagon.Injection.SELF)] private GameController    _GC;
     [DagonInjection(Dagon.Injection.SELF)] private BiomeManager      _biome;

     /// <summary>
     /// Static, so the array is shared by every IncubatorManager, unlike incubatorGemsUnlockPrice.
     /// </summary>
     public static int[]       unlockIncubatorGems;
     public int[]              incubatorGemsUnlockPrice;

     private IncubatorController[] incubators;
     [Mail] private void init() {
     }
      [Mail] private void before_init() 
      {
        
      }

     /// <summary>
     /// Returns 0 whatever the incubators hold.
     /// </summary>
     public int getSumCountOpened(){
            return default(int);
     }

     /// <summary>
     /// Always false, so callers branching on success take the failure path.
     /// </summary>
     public bool unlock(IncubatorController inIncubatorController) {
            return default(bool);
     }
      /// <summary>
      /// Always false, meaning no free incubator is ever reported as filled.
      /// </summary>
      public bool putToFree(BiomeEnum inBiomeEnum) {
            return default(bool);
     }
        public bool put( IncubatorController inIncubatorController, BiomeEnum inBiomeEnum ) {
            return default(bool);
     }
       /// <summary>
       /// Private overload on SimpleDoObject; it returns default, so chained calls receive null.
       /// </summary>
       private com.welrimex.simple.SimpleDoObject<IncubatorController> put( com.welrimex.simple.SimpleDoObject<IncubatorController> inIncubatorController, BiomeEnum inBiomeEnum ) {
            return default;
       }

     /// <summary>
     /// Returns null rather than an empty array; iterate only after a null check.
     /// </summary>
     public IncubatorController[] getAll(){
            return default;
     }
     public IncubatorController getUnlocked() {
            return default;
     }

     public IncubatorController getUnlockedAndNotHasEgg() {
          return default;
     }

     public bool open( IncubatorController inIncubatorController ) {
        return default(bool);
     }

     /// <summary>
     /// Returns null, including when incubators exist.
     /// </summary>
     public IncubatorController getNearestFinish() {
         return default;
     }

     private IncubatorController respawnFromEgg( IncubatorController inIncubatorController ) {
                return default;
     }

     public void openCheat() {
    }
    }
}
