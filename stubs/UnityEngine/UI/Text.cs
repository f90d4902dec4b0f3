// Stand-ins for the UnityEngine.UI components that the game sets: no rendering, only their values.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        /// <summary>The graphic's rect, added on first use (layout only, nothing is drawn).</summary>
        public RectTransform rectTransform => GetComponent<RectTransform>() ?? gameObject.AddComponent<RectTransform>();

        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public virtual string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public float fillAmount { get; set; } = 1f;
        public Sprite sprite { get; set; }
    }
}
