// Stand-in for UnityEngine.Transform: the parent/child tree, names and plain positions (no physics).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component, System.Collections.IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentRef;

        public Transform parent
        {
            get => parentRef;
            set => SetParent(value);
        }

        public Transform root => parentRef == null ? this : parentRef.root;

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>World position: the parents' positions added up (no rotation or scale).</summary>
        public Vector3 position
        {
            get => parentRef == null ? localPosition : parentRef.position + localPosition;
            set => localPosition = parentRef == null ? value : value - parentRef.position;
        }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            bool was = gameObject.activeInHierarchy;
            parentRef?.children.Remove(this);
            parentRef = newParent;
            newParent?.children.Add(this);
            if (newParent != null) gameObject.scene = newParent.root.gameObject.scene;
            if (gameObject.activeInHierarchy != was)
                foreach (GameObject g in gameObject.Subtree()) g.OnHierarchyActiveChanged(!was);
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>The children, as <c>foreach</c> over a transform walks them.</summary>
        public System.Collections.IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        /// <summary>Finds a child by name, or by a path of names ("A/B"), active or not.</summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
    }
}
