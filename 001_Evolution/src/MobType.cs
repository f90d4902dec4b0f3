/// <summary>
/// Род существа: обычная эволюция или особое.
/// </summary>
public enum MobType
{
    BaseEvo
}
