// Stand-in for UnityEngine.GameObject: holds components and a Transform, runs Awake/OnEnable/OnDisable
// as its activity changes, and delivers SendMessage by reflection as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;
        internal int scene;
        public int layer;

        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            scene = SceneManagement.SceneManager.CurrentSceneIndex;
            transform = new Transform { gameObjectRef = this };
            components.Add(transform);
            all.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            var before = Subtree().Select(g => (g, g.activeInHierarchy)).ToList();
            active = value;
            foreach (var (g, was) in before)
                if (g.activeInHierarchy != was) g.OnHierarchyActiveChanged(!was);
        }

        internal IEnumerable<GameObject> Subtree()
        {
            yield return this;
            foreach (Transform child in transform.children.ToArray())
                foreach (GameObject g in child.gameObject.Subtree())
                    yield return g;
        }

        internal void OnHierarchyActiveChanged(bool nowActive)
        {
            foreach (Component c in components.ToArray())
            {
                if (!(c is Behaviour b)) continue;
                if (nowActive)
                {
                    b.AwakeOnce();
                    if (b.enabled) Host.Call(b, "OnEnable");
                }
                else if (b.enabled && b.awoken)
                {
                    Host.Call(b, "OnDisable");
                    Host.StopCoroutinesOf(b);
                }
            }
        }

        internal static GameObject CloneTree(GameObject source, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(source.name) { active = source.active, layer = source.layer };
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.rotation = source.transform.rotation;
            foreach (Component c in source.components)
            {
                if (c is Transform || !c) continue;
                var cc = (Component)c.Copy();
                cc.gameObjectRef = copy;
                if (cc is Behaviour b) b.awoken = b.started = false;
                copy.components.Add(cc);
                copies[c] = cc;
            }
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, copies).transform.SetParent(copy.transform);
            return copy;
        }

        /// <summary>Fields that point into the copied tree are pointed at the copies.</summary>
        internal static void Remap(Component c, Dictionary<Object, Object> copies)
        {
            // Only a field that holds an Object directly is pointed at its copy. One inside an
            // array, list or struct keeps pointing at the original, whereas Unity's Instantiate
            // also redirects serialized references held in arrays and lists.
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.GetValue(c) is Object o && copies.TryGetValue(o, out Object copy)) f.SetValue(c, copy);
        }

        /// <summary>Awake and OnEnable for the live behaviours of a new tree, as AddComponent does.</summary>
        internal void Wake()
        {
            foreach (GameObject g in Subtree())
                if (g.activeInHierarchy) g.OnHierarchyActiveChanged(true);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObjectRef = this;
            components.Add(c);
            if (SceneManagement.SceneManager.building) SceneFiller.Fill(c);
            if (c is Behaviour b && activeInHierarchy)
            {
                b.AwakeOnce();
                if (b.enabled) Host.Call(b, "OnEnable");
            }
            return c;
        }

        public T GetComponent<T>() => components.Where(c => c).OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.Where(c => c).OfType<T>().ToArray();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
            Subtree().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();

        /// <summary>Finds an active object by name, or by a path of names below a root ("A/B").</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Trim('/').Split('/');
            foreach (GameObject go in all.ToArray())
            {
                if (!go.activeInHierarchy || go.name != path[path.Length - 1]) continue;
                Transform t = go.transform;
                bool fits = true;
                for (int i = path.Length - 2; i >= 0 && fits; i--)
                {
                    t = t.parent;
                    fits = t != null && t.name == path[i];
                }
                if (fits && (!name.StartsWith("/") || t.parent == null)) return go;
            }
            return null;
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            // Unity sends no message to an inactive object. This loop never checks activity, so an
            // inactive object's behaviours still receive the call.
            foreach (Component c in components.ToArray())
            {
                if (!(c is MonoBehaviour) || !c) continue;
                for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1
                            && (x.GetParameters().Length == 0 || value == null || x.GetParameters()[0].ParameterType.IsInstanceOfType(value) || IsNumber(x.GetParameters()[0].ParameterType, value)));
                    if (m == null) continue;
                    var ps = m.GetParameters();
                    object[] args = ps.Length == 0 ? new object[0] : new[] { ps[0].ParameterType.IsInstanceOfType(value) || value == null ? value : Convert.ChangeType(value, ps[0].ParameterType) };
                    Host.Invoke(c, m, args);
                    received = true;
                    break;
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }

        private static bool IsNumber(Type target, object value) =>
            (value is int || value is float) && (target == typeof(int) || target == typeof(float) || target == typeof(double) || target == typeof(long));
    }

    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }
}
