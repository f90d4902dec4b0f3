/*
 * Shows the share window by activating its assigned object.
 */
using UnityEngine;

/// <summary>
/// Окно «поделиться».
/// </summary>
public class ShareWidgetController : MonoBehaviour
{
    public GameObject shareWidget;

    public void ShowShareWidget()
    {
        shareWidget.SetActive(true);
    }
}
