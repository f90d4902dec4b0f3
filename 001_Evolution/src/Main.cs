/// <summary>
/// Общие действия при закрытии данных игры.
/// </summary>
public static class Main
{
    public static void OnDestroy()
    {
        UnityEngine.PlayerPrefs.Save();
    }
}
