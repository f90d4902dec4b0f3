/// <summary>
/// Бустеры с таймером.
/// </summary>
public enum BoosterType
{
    DoublePlanetIncome,
    DoubleCreatureIncome
}
