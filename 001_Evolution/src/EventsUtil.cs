/// <summary>
/// Имена событий окон и режимов игры.
/// </summary>
public static class EventsUtil
{
    public const string WINDOW_OPEN = "window_open";
    public const string GAME_MODE_CHANGE_TO_NORMAL_MODE = "game_mode_change_to_normal_mode";
}
