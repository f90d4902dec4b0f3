// Stand-in for what the scripts set on Unity's renderers, sprites and camera; nothing is drawn.
namespace UnityEngine
{
    public class Sprite : Object { }

    public class Font : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }
}
