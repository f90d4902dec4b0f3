using System;
namespace Evolution.Models
{
    /// <summary>
    /// Fuel and passenger readiness that must be met before launch.
    /// </summary>
    [Serializable]
    public class ShuttlePrepareToLaunch
    {
        public float fuel;
        /// <summary>
        /// Private and not marked SerializeField, so Unity does not save it; MaxFuel is its access
        /// point.
        /// </summary>
        private float maxFuel;
        public bool[] passenger;

        public float MaxFuel { get { return 0f; } set { } } // 0x3709F4

        public bool isMaxFuel() { return false; }
        public bool isCompleted() { return false; }
        public float normalizedProgress() { return 0f; }
        public void reset() { }
        public void cheatCompleted() { }
    }
}
