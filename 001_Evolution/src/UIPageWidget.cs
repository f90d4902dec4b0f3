/*
 * Holds a page index and an on-state indicator object.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPageWidget : MonoBehaviour
{
    public int index;
    public GameObject imgOn;
}
