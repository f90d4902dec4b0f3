using System.Collections.Generic;

/// <summary>
/// Скины существ.
/// </summary>
public static class Skins
{
    /// <summary>
    /// Число скинов.
    /// </summary>
    public static int count = 0;

    /// <summary>
    /// Уровни (+100) особых скинов, которые можно выбрать, по веткам 0..3.
    /// </summary>
    public static readonly HashSet<int>[] uniqueSelectable = { new HashSet<int>(), new HashSet<int>(), new HashSet<int>(), new HashSet<int>() };
}
