/*
 * Shortens a number by dividing it by 1000 for each suffix step, up to T.
 */
using System;
using System.Globalization;

/// <summary>
/// Короткая запись числа: 1500 — «1.5K», 2 000 000 — «2M».
/// </summary>
public static class NumberAbbreviator
{
    private static readonly string[] units = { "", "K", "M", "B", "T" };

    public static string Abbreviate(float value)
    {
        return Abbreviate((decimal)value);
    }

    public static string Abbreviate(decimal value)
    {
        int unit = 0;
        // 1500 becomes 1.5 with unit 1, shown as "1.5K". Values past T stay at T, e.g. "10000T".
        while (Math.Abs(value) >= 1000m && unit < units.Length - 1)
        {
            value /= 1000m;
            unit++;
        }
        // Below 1000 the value rounds to a whole number, so 999.6 shows as "1000".
        return value.ToString(unit == 0 ? "0" : "0.#", CultureInfo.InvariantCulture) + units[unit];
    }
}
