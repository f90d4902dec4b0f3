/// <summary>
/// Первая покупка.
/// </summary>
public class Frtu
{
    /// <summary>
    /// Товар, который открывает предложение.
    /// </summary>
    public string unlockPropositionProduct = "";
}
