// What a scene file would hold, as a plain stand-in (not a Unity API): when a scene builder adds a
// component, each serialized reference that is still empty gets a blank placeholder: a child object
// named after the field carrying the field's component, a new ScriptableObject, or an empty array.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class SceneFiller
    {
        private const int MaxDepth = 4;
        private static int depth;

        internal static void Fill(Component c)
        {
            if (depth >= MaxDepth) return;
            depth++;
            try
            {
                for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (IsSerialized(f) && f.GetValue(c) == null && Placeholder(c, f) is object value)
                            f.SetValue(c, value);
            }
            finally { depth--; }
        }

        private static bool IsSerialized(FieldInfo f) =>
            !f.IsInitOnly && (f.Attributes & FieldAttributes.NotSerialized) == 0 && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null);

        private static object Placeholder(Component owner, FieldInfo f)
        {
            Type type = f.FieldType;
            if (type.IsSZArray && IsReference(type.GetElementType())) return Array.CreateInstance(type.GetElementType(), 0);
            if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract) return ScriptableObject.CreateInstance(type);
            if (type != typeof(GameObject) && (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)) return null;
            var child = new GameObject(f.Name);
            child.transform.SetParent(owner.transform);
            if (type == typeof(GameObject)) return child;
            if (type == typeof(Transform)) return child.transform;
            return child.AddComponent(type);
        }

        private static bool IsReference(Type t) =>
            t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) || typeof(ScriptableObject).IsAssignableFrom(t);
    }
}
