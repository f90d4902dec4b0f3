/*
 * Holds an era level, an evo level and a name text; its refresh method does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIEraDividerWidget : MonoBehaviour
{
    // Data
    public int eraLevel;
    public int evoLevel;

    // Widgets
    public Text eraNameText;

    public void RefreshWidget()
    {

    }
}
