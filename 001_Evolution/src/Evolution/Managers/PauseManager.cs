using UnityEngine;

namespace Evolution.Managers
{
    public class PauseManager
    {
        [DagonInjection]
        private ISoundManager soundManager;
        
        private float lastMusicVolume;

        private bool isPaused;

        public void setPause(bool inIsPause)
        {
            // Repeated calls with the same value do nothing.
            if (isPaused == inIsPause)
                return;
            
            isPaused = inIsPause;
        }
    }
}
