using UnityEngine;

/// <summary>
/// Значок на поле, который гаснет, пока игрок ничего не сливает.
/// </summary>
public class ui_FieldFadeIcon : MonoBehaviour
{
    public static ui_FieldFadeIcon Instance;

    /// <summary>
    /// Секунды с последнего сброса.
    /// </summary>
    public float timer;

    public void StopAndResetTimer()
    {
        timer = 0f;
        gameObject.SetActive(false);
    }

    private void Awake()
    {
        Instance = this;
    }

    private void Update()
    {
        timer += Time.deltaTime;
    }
}
