/// <summary>
/// Бин бустеров, который GrandManager внедряет в поля [DagonInjection].
/// </summary>
public class BoosterManager
{
}
