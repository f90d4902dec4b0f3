using System;

/// <summary>
/// Улучшения по именам из CONST.UPGRADES_ORDER.
/// </summary>
public static class EvoUpgrades
{
    public static int getIDByName(string inName)
    {
        return (int)Enum.Parse(typeof(CONST.UPGRADES_ORDER), inName);
    }
}
