/// <summary>
/// Бустеры, улучшения которых складываются (индексы в UpgradesStruct).
/// </summary>
public static class BoosterConfig
{
    public static readonly int[] stackableBoosters = { (int)CONST.UPGRADES_ORDER.ENHANCED_COOLING_SERVICES };
}
