// Stand-in for UnityEngine.SceneManagement: the player hands it one builder per build index; a load
// destroys what is not DontDestroyOnLoad and runs the builder (async: over the next frames, holding
// at 0.9 while allowSceneActivation is false, as Unity does).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1,
    }

    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal const int DontDestroyOnLoadScene = -1;
        private static readonly Dictionary<int, (string name, Action build)> builders = new Dictionary<int, (string, Action)>();
        internal static readonly List<int> loaded = new List<int>();
        private static readonly List<(int index, AsyncOperation op, bool unload)> pending = new List<(int, AsyncOperation, bool)>();
        internal static bool building;
        private static int activeScene;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        internal static int CurrentSceneIndex => activeScene;

        public static Scene GetActiveScene() => SceneOf(activeScene);

        /// <summary>The player registers the builder of each scene of the build (not a Unity API).</summary>
        public static void RegisterBuilder(int buildIndex, string name, Action build) => builders[buildIndex] = (name, build);

        private static Scene SceneOf(int index) => new Scene { buildIndex = index, name = builders.TryGetValue(index, out var b) ? b.name : "" };

        /// <summary>
        /// The scene is built at once, inside this call, in this stub; Unity's LoadScene does not
        /// load immediately but completes the load on the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in GameObject.all.Where(g => g.transform.parent == null && g.scene != DontDestroyOnLoadScene).ToList())
                    Host.DestroyNow(go);
                loaded.Clear();
            }
            activeScene = sceneBuildIndex;
            loaded.Add(sceneBuildIndex);
            building = true;
            try { builders[sceneBuildIndex].build(); }
            finally { building = false; }
            sceneLoaded?.Invoke(SceneOf(sceneBuildIndex), mode);
        }

        /// <summary>A second request for a scene whose load is still pending joins that load.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single)
        {
            var same = pending.FirstOrDefault(p => p.index == sceneBuildIndex && !p.unload);
            if (same.op != null) return same.op;
            var op = new AsyncOperation { mode = mode };
            pending.Add((sceneBuildIndex, op, false));
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex)
        {
            if (!loaded.Contains(sceneBuildIndex)) return null;
            var op = new AsyncOperation();
            pending.Add((sceneBuildIndex, op, true));
            return op;
        }

        /// <summary>One frame of the pending loads and unloads.</summary>
        internal static void Advance()
        {
            foreach (var p in pending.ToList())
            {
                if (p.unload)
                {
                    foreach (GameObject go in GameObject.all.Where(g => g.transform.parent == null && g.scene == p.index).ToList())
                        Host.DestroyNow(go);
                    loaded.Remove(p.index);
                }
                else
                {
                    // Progress climbs by a fixed 0.1 for each frame, however much the scene holds,
                    // instead of following any real loading work as it does in Unity.
                    p.op.progress = Math.Min(0.9f, p.op.progress + 0.1f);
                    if (p.op.progress < 0.9f || !p.op.allowSceneActivation) continue;
                    LoadScene(p.index, p.op.mode);
                }
                pending.Remove(p);
                p.op.Finish();
            }
        }

        internal static void Reset()
        {
            pending.Clear();
            loaded.Clear();
            activeScene = 0;
            sceneLoaded = null;
        }
    }
}
