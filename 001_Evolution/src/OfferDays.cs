/// <summary>
/// День серии предложений.
/// </summary>
public enum OfferDays
{
    DayOne
}
