/// <summary>
/// Первая покупка.
/// </summary>
public class FirstPurchase
{
    /// <summary>
    /// Товар, который открывает предложение.
    /// </summary>
    public string unlockPropositionProduct = "";
}
