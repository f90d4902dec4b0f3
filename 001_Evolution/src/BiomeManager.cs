/// <summary>
/// Бин биомов, который GrandManager внедряет в поля [DagonInjection].
/// </summary>
public class BiomeManager
{
    public Evolution.Enums.BiomeEnum GetBiome(string inBiomeName)
    {
        return (Evolution.Enums.BiomeEnum)System.Enum.Parse(typeof(Evolution.Enums.BiomeEnum), inBiomeName);
    }
}
