using UnityEngine;

/// <summary>
/// Значения приложения между запусками.
/// </summary>
public static class AppStorage
{
    /// <summary>
    /// Время (unix, с), до которого уведомления не присылаются.
    /// </summary>
    public static long PushNotificationsDeadline
    {
        get { return long.Parse(PlayerPrefs.GetString("PushNotificationsDeadline", "0")); }
        set { PlayerPrefs.SetString("PushNotificationsDeadline", value.ToString()); }
    }
}
