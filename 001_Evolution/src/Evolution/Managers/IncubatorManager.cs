using System.Linq;
using UnityEngine;
using Evolution.DBs;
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

     /// <summary>
     /// Seconds an egg incubates (GameConfig.json: incubationTime).
     /// </summary>
     public static float DestroyTimerSpanBase_GLOBAL => DBGameConfig.Instance.gameConfigItem.settings.incubationTime;

     /// <summary>
     /// The incubators' clock (Unix seconds): the game's, as the shuttle's flight goes by it.
     /// </summary>
     public static long now => (long)ShuttleFlyToMars.now;

     public IncubatorController[] Incubators => incubators;

     /// <summary>
     /// The save's six incubators (a new game opens the first incubatorsUnlocked of them).
     /// </summary>
     [Mail] private void init() {
         if (_data.incubatorEggs == null || _data.incubatorEggs.Count == 0)
             _data.incubatorEggs = Enumerable.Range(0, 6).Select(i => new IncubatorModel {
                 unlocked = i < DBGameConfig.Instance.gameConfigItem.settings.incubatorsUnlocked, typeEgg = BiomeEnum.None
             }).ToList();
         incubators = _data.incubatorEggs.Select(model => new IncubatorController(model)).ToArray();
     }
      [Mail] private void before_init() 
      {
        
      }

     public int getSumCountOpened(){
            return incubators.Sum(incubator => incubator.countOpened);
     }

     public bool unlock(IncubatorController inIncubatorController) {
            if (inIncubatorController.unlocked)
                return false;
            IncubatorController.unlock(inIncubatorController);
            return true;
     }
      /// <summary>
      /// A stored egg of that biome goes into the first unlocked incubator without an egg.
      /// </summary>
      public bool putToFree(BiomeEnum inBiomeEnum) {
            IncubatorController free = getUnlockedAndNotHasEgg();
            return free != null && put(free, inBiomeEnum);
     }
        /// <summary>
        /// The stored egg of that biome leaves the storage and starts incubating.
        /// </summary>
        public bool put( IncubatorController inIncubatorController, BiomeEnum inBiomeEnum ) {
            var storage = _data.eggStorageModel.EggStorageList;
            int index = storage.FindIndex(egg => egg.model.typeEgg == inBiomeEnum);
            if (!inIncubatorController.unlocked || inIncubatorController.hasEgg || index < 0)
                return false;
            storage.RemoveAt(index);
            inIncubatorController.start(inBiomeEnum);
            _data.SaveIncubatorModel();
            return true;
     }
       /// <summary>
       /// Private overload on SimpleDoObject; it returns default, so chained calls receive null.
       /// </summary>
       private com.welrimex.simple.SimpleDoObject<IncubatorController> put( com.welrimex.simple.SimpleDoObject<IncubatorController> inIncubatorController, BiomeEnum inBiomeEnum ) {
            return default;
       }

     public IncubatorController[] getAll(){
            return incubators;
     }
     public IncubatorController getUnlocked() {
            return incubators.FirstOrDefault(IncubatorController.isUnlocked);
     }

     public IncubatorController getUnlockedAndNotHasEgg() {
          return incubators.FirstOrDefault(incubator => incubator.unlocked && !incubator.hasEgg);
     }

     /// <summary>
     /// A finished egg hatches: the incubator is empty again.
     /// </summary>
     public bool open( IncubatorController inIncubatorController ) {
        if (!inIncubatorController.isFinished())
            return false;
        respawnFromEgg(inIncubatorController);
        _data.SaveIncubatorModel();
        return true;
     }

     /// <summary>
     /// The incubator whose egg hatches first, or null when none has an egg.
     /// </summary>
     public IncubatorController getNearestFinish() {
         return incubators.Where(IncubatorController.isHasEgg).OrderBy(incubator => incubator.targetTime).FirstOrDefault();
     }

     private IncubatorController respawnFromEgg( IncubatorController inIncubatorController ) {
                IncubatorController.open(inIncubatorController);
                return inIncubatorController;
     }

     /// <summary>
     /// The biome of an egg by its IncubatorInfoId.
     /// </summary>
     public IncubatorInfo GetInfo(int inId) {
         return new IncubatorInfo { Biome = (BiomeEnum)inId };
     }

     public int GetUnlockedIncubatorsCount() {
         return incubators.Count(IncubatorController.isUnlocked);
     }

     /// <summary>
     /// The incubator's egg is taken out.
     /// </summary>
     public void DeleteEggsByincubator(int inIndex) {
         incubators[inIndex].SpawningEgg = null;
     }

     public void openCheat() {
    }
    }
}
