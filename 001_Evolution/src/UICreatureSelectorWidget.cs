/*
 * Holds a progress image and a quantity label; no logic of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class UICreatureSelectorWidget : MonoBehaviour
{
    public Image progressImages;
    public Text quantityText;
}
