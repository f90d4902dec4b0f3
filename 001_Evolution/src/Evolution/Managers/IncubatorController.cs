using UnityEngine;

using Evolution.Managers;
using Evolution.Enums;
using Evolution.Models;

namespace Evolution.Managers {
    /// <summary>
    /// Holds one incubator's state: its model in the save (incubatorEggs).
    /// </summary>
    public class IncubatorController {
      [DagonInjection(Dagon.Injection.SELF)] private BiomeManager  _biome;
      // Entity Data
      private IncubatorModel model;

      public int howMuchIncubator;

      public IncubatorController(IncubatorModel inModel) {
          model = inModel;
      }

      /// <summary>
      /// targetTime is the time (IncubatorManager.now) the egg hatches at.
      /// </summary>
      public int           targetTime{ get{ return model.targetTime;}}
      public bool          hasEgg{     get{ return model.hasEgg;} }
      public int           countOpened { get{ return model.countOpened;}}
      public bool          unlocked{   get{ return model.unlocked;} }
      public BiomeEnum     typeEgg{    get{ return model.typeEgg;} }

      /// <summary>
      /// The egg is ready to hatch.
      /// </summary>
      public bool isFinished(){
          return hasEgg && getSecondsToEnd() <= 0;
      }

      private int getTargetTime() {
          return (int)IncubatorManager.now + (int)LabController.instance.UpdateDestroyTimerSpan(IncubatorManager.DestroyTimerSpanBase_GLOBAL, PersistentData.Instance.incubatorEggs.IndexOf(model));
      }
      public float getSecondsToEnd () {
          return targetTime - IncubatorManager.now;
      }
      /// <summary>
      /// The share of the incubation done, 0 to 1.
      /// </summary>
      public float normalizedProgress () {
       return Mathf.Clamp01(1f - getSecondsToEnd() / IncubatorManager.DestroyTimerSpanBase_GLOBAL);
      }

      public bool isStarted() { 
          return  hasEgg;
      }

      public void open() {
          model.hasEgg = false;
          model.targetTime = 0;
          model.countOpened++;
    }

      public void start (BiomeEnum inBiomeEnum) {
          model.hasEgg = true;
          model.typeEgg = inBiomeEnum;
          model.targetTime = getTargetTime();
    }

      /// <summary>
      /// The egg hatches inAddSeconds sooner.
      /// </summary>
      public void boostFly(int inAddSeconds) {
          model.targetTime -= inAddSeconds;
    }

      #region UILaboratory
      public bool Locked { get { return !unlocked; } set { model.unlocked = !value; } }

      /// <summary>
      /// The egg inside while there is one (its biome is typeEgg); setting one puts it in and
      /// starts its time.
      /// </summary>
      public IncubatorModel SpawningEgg {
          get { return hasEgg ? model : null; }
          set { if (value != null) start(value.typeEgg); else model.hasEgg = false; }
      }

      /// <summary>
      /// Started and not finished; stopping it leaves the egg ready to hatch.
      /// </summary>
      public bool IsWorking {
          get { return isStarted() && !isFinished(); }
          set { if (!value) model.targetTime = 0; }
      }

      /// <summary>
      /// Seconds to targetTime (below 0 once finished); setting it sets targetTime.
      /// </summary>
      public float DestroyTimerSpan {
          get { return getSecondsToEnd(); }
          set { model.targetTime = (int)(IncubatorManager.now + (long)value); }
      }

      public float DestroyTimerSpanFixed => Mathf.Max(0f, DestroyTimerSpan);

      public BiomeEnum Biome { get { return typeEgg; } set { model.typeEgg = value; } }
      #endregion

      /// <summary>
      /// These static predicates take one incubator so they can be passed as filters.
      /// </summary>
      static public bool isHasEgg( IncubatorController inItem ){
         return inItem.hasEgg;
      }
      static public bool isNotHasEgg( IncubatorController inItem ){
          return !inItem.hasEgg;
      }
      static public bool isUnlocked( IncubatorController inItem ){
         return inItem.unlocked;
      }
      static public bool isNotUnlocked( IncubatorController inItem ){
         return !inItem.unlocked;
      }
      static public bool isFinished( IncubatorController inItem ){
         return inItem.isFinished();
      }

      static public void unlock( IncubatorController inItem ){
          inItem.model.unlocked = true;
      }
      static public void open( IncubatorController inItem ){
          inItem.open();
      }
    }
}
