using Evolution.Models;

/// <summary>
/// Полёты шаттлов.
/// </summary>
public static class ShuttlesController
{
    /// <summary>
    /// Начало полёта шаттла на 30 секунд: вылет засчитывается в данных.
    /// </summary>
    public static void OnSurvival30Start(PersistentData inData)
    {
        inData.shuttle.flyCount++;
    }
}
