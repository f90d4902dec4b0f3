// The Unity host's frame loop, as a plain stand-in (not a Unity API): Start before an object's first
// Update, then FixedUpdate, Update, coroutines, LateUpdate, end-of-frame coroutines and destroys,
// with a fixed Time.deltaTime. The player and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static readonly List<Behaviour> behaviours = new List<Behaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<(Object obj, float at)> toDestroy = new List<(Object, float)>();
        private static bool initialized;

        /// <summary>Runs one frame.</summary>
        public static void Frame()
        {
            // Every [RuntimeInitializeOnLoadMethod] method runs here on the first frame or first
            // explicit call, whatever load type its attribute names; Unity runs each at the stage
            // of startup that its load type sets.
            RunInitializeOnLoadMethods();
            Time.frameCount++;
            Time.time += Time.deltaTime;
            foreach (Behaviour b in Live())
                if (!b.started && b.isActiveAndEnabled) { b.started = true; Call(b, "Start"); }
            // FixedUpdate runs exactly once per frame here, with the same fixed step as Update;
            // Unity runs it zero or more times per frame, as its own fixed timestep falls due.
            foreach (Behaviour b in Live()) if (b.started && b.isActiveAndEnabled) Call(b, "FixedUpdate");
            foreach (Behaviour b in Live()) if (b.started && b.isActiveAndEnabled) Call(b, "Update");
            RunCoroutines(false);
            SceneManagement.SceneManager.Advance();
            foreach (Behaviour b in Live()) if (b.started && b.isActiveAndEnabled) Call(b, "LateUpdate");
            RunCoroutines(true);
            foreach (var d in toDestroy.ToArray())
                if (d.at <= Time.time) { toDestroy.Remove(d); DestroyNow(d.obj); }
        }

        /// <summary>Runs frames for that long in game time.</summary>
        public static void Run(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / Time.deltaTime));
            for (int i = 0; i < frames; i++) Frame();
        }

        /// <summary>Quits as Unity quits an app: OnApplicationQuit on every live component.</summary>
        public static void Quit()
        {
            if (HasQuit) return;
            HasQuit = true;
            foreach (Behaviour b in Live()) Call(b, "OnApplicationQuit");
            PlayerPrefs.Save();
        }

        /// <summary>The app has quit (Application.Quit, or the end of the commands).</summary>
        public static bool HasQuit { get; private set; }

        /// <summary>Destroys everything and starts time again (a fresh app, for the tests).</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.all.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            GameObject.all.Clear();
            behaviours.Clear();
            coroutines.Clear();
            toDestroy.Clear();
            HasQuit = false;
            Time.frameCount = 0;
            Time.time = 0;
            SceneManagement.SceneManager.Reset();
            PlayerPrefs.Reload();
            Input.Reset();
        }

        /// <summary>Calls each [RuntimeInitializeOnLoadMethod] of the scripts once, as Unity does when the app starts.</summary>
        public static void RunInitializeOnLoadMethods()
        {
            if (initialized) return;
            initialized = true;
            string stubs = typeof(Host).Assembly.GetName().Name;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == stubs)))
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (Type t in types)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>() != null && m.GetParameters().Length == 0)
                            Invoke(null, m, null);
            }
        }

        private static List<Behaviour> Live() => behaviours.Where(b => b).ToList();

        internal static void Track(Behaviour b) => behaviours.Add(b);

        internal static void Call(Component c, string method)
        {
            MethodInfo m = Find(c.GetType(), method);
            if (m != null) Invoke(c, m, null);
        }

        private static MethodInfo Find(Type type, string method)
        {
            if (methods.TryGetValue((type, method), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(Any | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == method && m.GetParameters().Length == 0);
            return methods[(type, method)] = found;
        }

        /// <summary>As Unity does, an exception in a script is logged and the loop goes on.</summary>
        internal static void Invoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                object r = m.Invoke(target, args);
                if (r is IEnumerator e && target is MonoBehaviour mb) StartCoroutine(mb, e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        internal static void ScheduleDestroy(Object obj, float t) => toDestroy.Add((obj, Time.time + t));

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                foreach (GameObject g in go.Subtree().Reverse().ToList())
                {
                    foreach (Component c in g.components.ToArray()) DestroyComponent(c, g.activeInHierarchy);
                    g.destroyed = true;
                    GameObject.all.Remove(g);
                }
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (obj is Component c) { c.gameObject.components.Remove(c); DestroyComponent(c, c.gameObject.activeInHierarchy); }
            else obj.destroyed = true;
        }

        private static void DestroyComponent(Component c, bool active)
        {
            if (c is Behaviour b && b.awoken)
            {
                if (active && b.enabled) Call(b, "OnDisable");
                Call(b, "OnDestroy");
                StopCoroutinesOf(b);
            }
            c.destroyed = true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine(owner, routine);
            coroutines.Add(co);
            co.Step();
            return co;
        }

        internal static void StopCoroutine(Coroutine co)
        {
            if (co == null) return;
            co.done = true;
            coroutines.Remove(co);
        }

        internal static void StopCoroutinesOf(Behaviour owner)
        {
            foreach (Coroutine co in coroutines.Where(c => ReferenceEquals(c.owner, owner)).ToList()) StopCoroutine(co);
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToList())
            {
                if (co.done) { coroutines.Remove(co); continue; }
                if (!co.owner || !co.owner.gameObject.activeInHierarchy) { StopCoroutine(co); continue; }
                if (co.Ready(endOfFrame)) co.Step();
                if (co.done) coroutines.Remove(co);
            }
        }
    }
}
