using System;
namespace Evolution.Models
{
    /// <summary>
    /// Timed flight state. Any change to the flight time goes through HowMuchSecondsToFly.
    /// </summary>
    [Serializable]
    public class ShuttleFlyToMars
    {
        public int targetTime;
        /// <summary>
        /// Private and not marked SerializeField, so Unity does not save it.
        /// </summary>
        private int howMuchSecondsToFly;

        public int HowMuchSecondsToFly { get { return 0; } set { } } // 0x37BD94
        public bool isStarted() { return false; }
        public bool isFinished() { return false; }
        public void reset() { }
        public void start() { }
        public void boostFly(int inAddSeconds) { }
        public float normalizedProgress() { return 0f; }
        public float getSecondsToEnd() { return 0f; }
    }
}
