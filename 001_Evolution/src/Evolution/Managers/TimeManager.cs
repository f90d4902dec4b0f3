namespace Evolution.Managers
{
    public class TimeManager
    {
        public delegate void callback1();

        private callback1 callback;

        private float currentCooldown;

        private float maxCooldown;

        public void tick(float inDeltaSeconds)
        {
            var instanceCooldown = currentCooldown >= maxCooldown ? maxCooldown : currentCooldown;

            currentCooldown = instanceCooldown + inDeltaSeconds;
        }
    }
}
