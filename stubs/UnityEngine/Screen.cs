// Stand-in for UnityEngine.Screen, Rect and RectTransform: a phone screen of fixed size whose safe area
// a test may set (a notch), and a UI rect that keeps its anchors and size. Nothing is laid out.
namespace UnityEngine
{
    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Screen
    {
        public static int width => 1080;
        public static int height => 1920;
        public static Rect safeArea { get; set; } = new Rect(0f, 0f, width, height);
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin;
        public Vector2 anchorMax = new Vector2(1f, 1f);
        public Vector2 sizeDelta;
    }
}
