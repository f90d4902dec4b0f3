using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Подпись яйца на стене.
/// </summary>
public class WallEggUI : MonoBehaviour
{
    public Text infoText;

    public void SetInfo(bool asAutospawn = false)
    {
        infoText.text = asAutospawn ? "Autospawn" : "Egg";
    }
}
