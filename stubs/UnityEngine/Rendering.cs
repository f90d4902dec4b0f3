// Stand-in for what the scripts set on Unity's renderers, sprites and camera; nothing is drawn.
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Font : Object { }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>The first enabled camera of the live objects.</summary>
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name) { }
    }
}
