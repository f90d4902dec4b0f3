using System;
using Evolution.Models;

/// <summary>
/// Данные игрока для загрузчика: запрашиваются при старте, а после входа в аккаунт загрузчик ждёт их ответа.
/// </summary>
public static class BaseManager
{
    private static bool? userDataLoaded;
    private static Action<bool> waiting;

    public static void startUserDataRequest()
    {
        userDataLoaded = null;
        loadUserData(loaded =>
        {
            userDataLoaded = loaded;
            Action<bool> callbacks = waiting;
            waiting = null;
            callbacks?.Invoke(loaded);
        });
    }

    public static void RequestUserData(Action<bool> callback)
    {
        if (userDataLoaded.HasValue)
            callback(userDataLoaded.Value);
        else
            waiting += callback;
    }

    /// <summary>
    /// The save is read (or a new game begins) and the data is ready.
    /// </summary>
    private static void loadUserData(Action<bool> onLoaded)
    {
        onLoaded(PersistentData.Instance != null);
    }
}
