using UnityEngine;
using UnityEngine.UI;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class UISafeArea : MonoBehaviour
{
    RectTransform panel;        // Reference to the panel's RectTransform.

    Rect _lastSafeArea = new Rect(0, 0, 0, 0);    // The last safe area applied to the panel.

    void Awake()
    {
        panel = GetComponent<RectTransform>();
        ApplySafeArea(GetSafeArea());
    }

    Rect GetSafeArea()
    {
        return Screen.safeArea;
    }

    /// <summary>
    /// The panel's anchors span the safe area, in parts of the screen.
    /// </summary>
    void ApplySafeArea(Rect r)
    {
        _lastSafeArea = r;
        panel.anchorMin = new Vector2(r.x / Screen.width, r.y / Screen.height);
        panel.anchorMax = new Vector2((r.x + r.width) / Screen.width, (r.y + r.height) / Screen.height);
    }

}
