// Stand-in for UnityEngine.Object: the base of everything the engine holds, with Unity's
// "destroyed equals null" rule, Destroy and DontDestroyOnLoad.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private static int nextId = 1;
        private readonly int id = nextId++;
        internal bool destroyed;

        public virtual string name { get; set; }

        public override string ToString() => name + " (" + GetType().Name + ")";

        public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;

        public override int GetHashCode() => id;

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>As in Unity, the object goes at the end of the frame (after the coroutines and LateUpdate).</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj) Host.ScheduleDestroy(obj, t);
        }

        /// <summary>As in Unity: the object goes at once.</summary>
        public static void DestroyImmediate(Object obj) => Host.DestroyNow(obj);

        /// <summary>
        /// As in Unity: a copy of the object's GameObject with its components and children, named
        /// "(Clone)"; references inside the copied tree point at the copies.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            var copies = new Dictionary<Object, Object>();
            GameObject copy = GameObject.CloneTree(source, copies);
            copy.name = source.name + "(Clone)";
            foreach (Object o in copies.Values) if (o is Component c) GameObject.Remap(c, copies);
            copy.Wake();
            return (T)copies[original];
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        internal Object Copy() => (Object)MemberwiseClone();

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go) go.transform.root.gameObject.scene = SceneManagement.SceneManager.DontDestroyOnLoadScene;
        }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T FindObjectOfType<T>(bool includeInactive) where T : Object => FindObjectsOfType<T>(includeInactive).FirstOrDefault();

        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object
        {
            var found = new List<T>();
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (!go || !includeInactive && !go.activeInHierarchy) continue;
                if (go is T g) found.Add(g);
                found.AddRange(go.components.OfType<T>().Where(c => c));
            }
            return found.ToArray();
        }
    }
}
