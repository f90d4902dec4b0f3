using Evolution.Models;

/// <summary>
/// Вход игрока через соцсети.
/// </summary>
public class LogInManager
{
    public static readonly LogInManager Instance = new LogInManager();

    /// <summary>
    /// Выход из соцсети: сведения о входе забываются.
    /// </summary>
    public void LogOut()
    {
        PersistentData.Instance.FBInfo = default;
        PersistentData.Instance.GPGSingIn = false;
        PersistentData.Instance.AppleId = null;
    }
}
