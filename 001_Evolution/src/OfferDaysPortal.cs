/// <summary>
/// День серии предложений портала.
/// </summary>
public enum OfferDaysPortal
{
    Day0
}
