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
    }

    Rect GetSafeArea()
    {
        return new Rect();
    }

    void ApplySafeArea(Rect r)
    {
    }

}
