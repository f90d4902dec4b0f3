using Evolution.Models;
using GameData.Controllers;
using GameData.Controllers.Operations;

/// <summary>
/// Последнее сохранение (зашифрованный текст): записывается в файл при каждой установке.
/// </summary>
public static class JsonStore
{
    private static readonly AGameDataController local = new LocalController();
    private static string cache;

    public static string json
    {
        get { return cache; }
        set
        {
            cache = value;
            local.save(value);
        }
    }

    /// <summary>
    /// Null when there is no save file yet.
    /// </summary>
    public static PersistentData load()
    {
        LoadOperation operation = local.load();
        return operation.IsSuccessful ? operation.Data : null;
    }

    /// <summary>
    /// Отправка сохранения на сервер.
    /// </summary>
    public static void SendCacheToServer()
    {
        com.welrimex.backend.BackendController.Instance.saveData(cache, status => UnityEngine.Debug.Log("Cloud save: " + status));
    }
}
