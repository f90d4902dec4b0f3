using UnityEngine;

/// <summary>
/// Фон поля, что светлеет от нажатий.
/// </summary>
public class BackgroundFaderBehavior : MonoBehaviour
{
    public int clickCount;

    public void AddClickCount()
    {
        clickCount++;
    }
}
