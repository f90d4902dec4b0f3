/// <summary>
/// Предложение, которое показывается вместо пропущенного.
/// </summary>
public enum Offer
{
    Skip,
    Creature,
    HackShuttle,
    Shuttle
}
