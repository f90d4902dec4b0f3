/// <summary>
/// Бин биомов, который GrandManager внедряет в поля [DagonInjection].
/// </summary>
public class BiomeManager
{
}
