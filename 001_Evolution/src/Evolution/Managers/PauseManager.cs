/*
 * Mutes the music while the game is paused and restores the volume it had before the pause.
 */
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
            // Repeated calls with the same value are ignored, so a second pause cannot overwrite
            // the saved volume with 0.
            if (isPaused == inIsPause)
                return;
            
            isPaused = inIsPause;

            // The music is muted for the pause and gets its volume back after it.
            if (soundManager == null)
                return;
            if (isPaused)
            {
                lastMusicVolume = soundManager.GetMusicVolume();
                soundManager.SetMusicVolume(0f);
            }
            else
            {
                soundManager.SetMusicVolume(lastMusicVolume);
            }
        }
    }
}
