using System;
using System.Linq;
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
        /// <summary>
        /// Места экипажа: по одному за каждую построенную ступень.
        /// </summary>
        public bool[] passenger = new bool[3];

        public float MaxFuel { get { return maxFuel; } set { maxFuel = value; } }

        public bool isMaxFuel() { return fuel >= maxFuel; }
        public bool isCompleted() { return isMaxFuel() && passenger.All(seat => seat); }
        public float normalizedProgress() { return maxFuel > 0f ? Math.Min(fuel / maxFuel, 1f) : 1f; }

        /// <summary>
        /// После полёта бак пуст; экипаж остаётся.
        /// </summary>
        public void reset() { fuel = 0f; }
        public void cheatCompleted() { }
    }
}
