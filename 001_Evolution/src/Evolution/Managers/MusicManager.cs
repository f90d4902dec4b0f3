/*
 * Chooses the background track from game events: a location switch plays the world's numbered
 * track, the shuttle construction and zoo windows get their own tracks, and closing them or
 * returning to normal mode goes back to the world track. lastWorldID is the state all these paths
 * share, and playMusic is the one place that reaches the sound manager.
 */
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

namespace Evolution.Managers
{
    /// <summary>
    /// Реализация фоновой музыки
    /// </summary>
    public class MusicManager
    {
        [DagonInjection]
        private ISoundManager soundManager;
        /// <summary>
        /// -1 means no location yet, so the first switchLocation always plays; a window opened
        /// before that plays the track name built from -1.
        /// </summary>
        private int lastWorldID = -1;
        
        [UsedImplicitly]
        private class NameMusic
        {
            internal const string PREFIX = "bgm_";
            
            internal const string SHUTTLE_CONSTRACTION_COMPLETED = "bgm_shuttle_ready";
            internal const string SHUTTLE_FLYING_START = "bgm_8";
            internal const string SHUTTLE_CONSTRACT = "bgm_shuttle_construct";
            internal const string ZOO = "bgm_9";
        }

        [Mail]
        private void switchLocation(int worldID)
        {
            // Re-entering the current world keeps the running track instead of restarting it; for
            // world 3 the name built below is bgm_3.
            if (lastWorldID == worldID)
                return;
            
            lastWorldID = worldID;

            string musicName = $"{NameMusic.PREFIX}{lastWorldID.ToString()}";
            this.playMusic(musicName);
        }

        [Mail]
        private void openWindow(UIBaseWindow windowInstance)
        {
            // The window type checks come before the id check, so these two windows always get
            // their own track.
            if (windowInstance.WindowType.Equals(typeof(ShuttleConstructWindow)))
            {
                playMusic(NameMusic.SHUTTLE_CONSTRACT);
                return;
            }

            if (windowInstance.WindowType.Equals(typeof(ZooWindow)))
            {
                playMusic(NameMusic.ZOO);
                return;
            }

            if (windowInstance.id == EventsUtil.WINDOW_OPEN || windowInstance.id == EventsUtil.GAME_MODE_CHANGE_TO_NORMAL_MODE)
            {
                playMusic($"{NameMusic.PREFIX}{lastWorldID.ToString()}");
            }
        }

        [Mail]
        private void closeWindow(UIBaseWindow windowInstance)
        {
            // Only the two windows with their own tracks restore the world track on close; closing
            // other windows leaves the music alone.
            if (
                windowInstance.WindowType.Equals(typeof(ShuttleConstructWindow)) ||
                windowInstance.WindowType.Equals(typeof(ZooWindow))
            )
            {
                playMusic($"{NameMusic.PREFIX}{lastWorldID.ToString()}");
            }
        }

        private void playMusic(string music)
        {
            Debug.Log(music);
            // When debugging is allowed the name is only logged, and with no injected sound
            // manager nothing plays either.
            if (GameController.instance.CanDebug)
            {
                return;
            }
            if (soundManager==null)
            {
                return;
            }
            soundManager.PlayMusic(music);
        }

        /// <summary>
        /// Обработка смены игрового режима
        /// </summary>
        /// <param name="inGameMode">Игровой режим</param>
        [Mail]
        private void switchGameMode(GameMode inGameMode)
        {
            switch (inGameMode)
            {
                // Passing lastWorldID returns early because of the equality check, so only the
                // "shuttle ready" track is played.
                case GameMode.SHUTTLE_CONSTRUCT:
                    switchLocation(lastWorldID);
                    playMusic(NameMusic.SHUTTLE_CONSTRACTION_COMPLETED);
                    break;
                // Other game modes leave the music unchanged.
                case GameMode.normal:
                    playMusic($"{NameMusic.PREFIX}{lastWorldID.ToString()}");
                    break;
            }
        }
    }
}
