using UnityEngine;

/// <summary>
/// Колесо выбора на главном экране.
/// </summary>
public class WheelController : MonoBehaviour
{
    public GameObject wheel;

    public void OnSwithToZooMap()
    {
        wheel.SetActive(false);
    }

    public void OnSwithOutOfZooMap()
    {
        wheel.SetActive(true);
    }
}
