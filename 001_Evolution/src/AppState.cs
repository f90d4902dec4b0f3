/// <summary>
/// Состояние приложения в этом запуске.
/// </summary>
public class AppState
{
    public bool IsFirstOpen;

    /// <summary>
    /// Логика главного квеста включена.
    /// </summary>
    public bool isActivateMainQuestLogic;
}
