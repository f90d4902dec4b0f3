using System;
using Evolution.Enums;

/// <summary>
/// Уровни биомов в начатой игре.
/// </summary>
public static class StartGame
{
    /// <summary>
    /// Биом ещё не достиг наибольшего уровня.
    /// </summary>
    public static bool IsNotOverBiomeLvl(string inBiomeName)
    {
        return level(inBiomeName) < GameController.instance.CURRENT_BIOME_LEVEL;
    }

    /// <summary>
    /// Ранг существа биома: уровень биома, сдвинутый на inDelta.
    /// </summary>
    public static int LvlUpCreature(string inBiomeName, int inDelta)
    {
        return Math.Max(0, level(inBiomeName) + inDelta);
    }

    private static int level(string inBiomeName)
    {
        return GameController.instance.currentbiomeLevel[(int)Enum.Parse(typeof(BiomeEnum), inBiomeName)];
    }
}
