/// <summary>
/// Купленные кристаллы.
/// </summary>
public class PurchasedGems
{
    /// <summary>
    /// Куплено предложение разблокировки.
    /// </summary>
    public bool IsActive;
}
