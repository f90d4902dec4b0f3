/*
 * Fires a callback each time the accumulated tick time reaches a fixed cooldown.
 */
namespace Evolution.Managers
{
    public class TimeManager
    {
        public delegate void Callback();

        private Callback callback;

        private float currentCooldown;

        private float maxCooldown;

        public TimeManager(float inMaxCooldown, Callback inCallback)
        {
            maxCooldown = inMaxCooldown;
            callback = inCallback;
        }

        /// <summary>
        /// Once the cooldown is reached the callback fires and the count starts again.
        /// </summary>
        public void tick(float inDeltaSeconds)
        {
            var instanceCooldown = currentCooldown >= maxCooldown ? maxCooldown : currentCooldown;

            // Time past the cooldown is dropped: with a cooldown of 1 and ticks of 0.4, the third
            // tick reaches 1.2, fires and restarts at 0, not at 0.2.
            currentCooldown = instanceCooldown + inDeltaSeconds;

            if (currentCooldown >= maxCooldown)
            {
                currentCooldown = 0f;
                callback?.Invoke();
            }
        }
    }
}
