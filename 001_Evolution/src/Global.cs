/// <summary>
/// Общие коэффициенты игры.
/// </summary>
public static class Global
{
    /// <summary>
    /// Множитель бустеров (1 — без бустера).
    /// </summary>
    public static float BOOSTERS_COEF = 1f;
}
