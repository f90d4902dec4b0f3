using Evolution.Models;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Ресурсы магнита шаттла на экране.
/// </summary>
public class MagnetResourceController : MonoBehaviour
{
    public Text counterText;

    public void Setup()
    {
        counterText.text = PersistentData.Instance.shuttle.magnetBuildCounter.ToString();
    }
}
