// Stand-in for what the scripts set on Unity's renderers, sprites and camera; nothing is drawn.
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white => new Color(1f, 1f, 1f);
        public static Color red => new Color(1f, 0f, 0f);
    }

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

        /// <summary>No clip plays here: every state stands at its end.</summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { normalizedTime = 1f };

        public void StopPlayback() { }
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime;
    }
}
