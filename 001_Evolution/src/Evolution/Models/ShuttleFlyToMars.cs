using System;
namespace Evolution.Models
{
    /// <summary>
    /// Timed flight state. Any change to the flight time goes through HowMuchSecondsToFly.
    /// </summary>
    [Serializable]
    public class ShuttleFlyToMars
    {
        /// <summary>
        /// Время прилёта по часам полёта (0 — полёта нет); хранится в сохранении, так что полёт
        /// идёт и после перезапуска.
        /// </summary>
        public int targetTime;
        /// <summary>
        /// Private and not marked SerializeField, so Unity does not save it.
        /// </summary>
        private int howMuchSecondsToFly;

        /// <summary>
        /// Часы полёта (по ним же идут инкубаторы): Unix-время запуска приложения (его ставит
        /// ShuttlesController) плюс игровое время с тех пор.
        /// </summary>
        public static double clockStart;

        public static double now => clockStart + UnityEngine.Time.time;

        public int HowMuchSecondsToFly { get { return howMuchSecondsToFly; } set { howMuchSecondsToFly = value; } }
        public bool isStarted() { return targetTime > 0; }
        public bool isFinished() { return isStarted() && getSecondsToEnd() <= 0f; }
        public void reset() { targetTime = 0; }
        public void start() { targetTime = (int)now + howMuchSecondsToFly; }
        public void boostFly(int inAddSeconds) { targetTime -= inAddSeconds; }
        public float normalizedProgress() { return howMuchSecondsToFly > 0 ? 1f - getSecondsToEnd() / howMuchSecondsToFly : 1f; }

        /// <summary>
        /// До прилёта; пока полёта нет — весь полёт.
        /// </summary>
        public float getSecondsToEnd() { return isStarted() ? Math.Max(0f, (float)(targetTime - now)) : howMuchSecondsToFly; }
    }
}
