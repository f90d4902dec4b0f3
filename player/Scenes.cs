// The scenes of the build, as the scene files would hold them: one line per object or setting, no art.
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Player
{
    public static class Scenes
    {
        public static void Register()
        {
            SceneManager.RegisterBuilder(0, "Loader", BuildLoader);
            SceneManager.RegisterBuilder(1, "Main", BuildMain);
        }

        private static void BuildLoader()
        {
            new GameObject("GameLoader").AddComponent<GameLoader>();
            new GameObject("IntroPlayer").AddComponent<IntroPlayer>();
        }

        private static void BuildMain()
        {
        }
    }
}
