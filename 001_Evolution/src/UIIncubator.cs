/*
 * A window holding a tank container, with an empty Init method.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIIncubator : UIBaseWindow
{
    // Widgets
    public GameObject tanksContainer;

    // Initialize
    public void Init()
    {

    }
}
