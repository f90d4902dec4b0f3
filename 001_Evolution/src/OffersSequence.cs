/// <summary>
/// Порядок предложений при пропусках.
/// </summary>
public static class OffersSequence
{
    private static readonly Offer[] sequence = { Offer.Skip, Offer.Creature, Offer.Shuttle, Offer.HackShuttle };

    /// <summary>
    /// Предложения идут по кругу: пропуск, существо, шаттл, взлом шаттла.
    /// </summary>
    public static Offer GetValue(int inSkipOffers)
    {
        return sequence[inSkipOffers % sequence.Length];
    }
}
