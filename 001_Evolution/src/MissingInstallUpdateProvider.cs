/// <summary>
/// Сведения об установке без магазина.
/// </summary>
public class MissingInstallUpdateProvider
{
    public static readonly MissingInstallUpdateProvider Instance = new MissingInstallUpdateProvider();

    /// <summary>
    /// Установка пришла обновлением, минуя магазин.
    /// </summary>
    public bool IsActive;
}
