using UnityEngine;

using Evolution.Managers;
using Evolution.Enums;
using Evolution.Models;

namespace Evolution.Managers {
    /// <summary>
    /// Holds one incubator's state; every query here answers with a fixed default, independent of
    /// model.
    /// </summary>
    public class IncubatorController {
      [DagonInjection(Dagon.Injection.SELF)] private BiomeManager  _biome;
      // Entity Data
      private IncubatorModel model;

      public int howMuchIncubator;

      /// <summary>
      /// Always 0 here, so any time math built on it starts from zero.
      /// </summary>
      public int           targetTime{ get{ return 0;}}
      /// <summary>
      /// Always false, so isHasEgg-style filters never see an egg through this property.
      /// </summary>
      public bool          hasEgg{     get{ return false;} }
      public int           countOpened { get{ return 0;}}
      public bool          unlocked{   get{ return false;} }
      public BiomeEnum     typeEgg{    get{ return default(BiomeEnum);} }

      /// <summary>
      /// Always false; the static isFinished overload is separate and also returns false.
      /// </summary>
      public bool isFinished(){
          return default(bool);
      }

      private int getTargetTime() {
          return new int();
      }
      public float getSecondsToEnd () {
          return 0;
      }
      /// <summary>
      /// Returns 0 here; callers reading it as a 0 to 1 fraction get an empty bar.
      /// </summary>
      public float normalizedProgress () {
       return 0;
      }

      public bool isStarted() { 
          return  default(bool);
      }

      public void open() {
    }

      public void start (BiomeEnum inBiomeEnum) {
   
    }

      /// <summary>
      /// inAddSeconds has no effect on any value shown here.
      /// </summary>
      public void boostFly(int inAddSeconds) {

    }


      /// <summary>
      /// These static predicates take one incubator so they can be passed as filters; each returns
      /// false.
      /// </summary>
      static public bool isHasEgg( IncubatorController inItem ){
         return default(bool);
      }
      static public bool isNotHasEgg( IncubatorController inItem ){
          return default(bool);
      }
      static public bool isUnlocked( IncubatorController inItem ){
         return default(bool);
      }
      static public bool isNotUnlocked( IncubatorController inItem ){
         return default(bool);
      }
      static public bool isFinished( IncubatorController inItem ){
         return default(bool);
      }

      static public void unlock( IncubatorController inItem ){

      }
      static public void open( IncubatorController inItem ){

      }
    }
}
