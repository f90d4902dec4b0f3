/// <summary>
/// Постоянные баланса.
/// </summary>
public static class CONST
{
    public enum RESET_WORLD_REASON
    {
        DEFAULT
    }

    public enum UPGRADES_ORDER
    {
        ENHANCED_COOLING_SERVICES
    }

    public const int WORLDS_NUMBER = 7;

    public const int DAILY_REWARD_VIDEO_NUM = 5;

    /// <summary>
    /// Места на парковке: строка — ветка (BranchType), столбец — ступень.
    /// </summary>
    public static readonly int[,] PARKING_SPACES = { { 6 }, { 6 }, { 6 }, { 6 } };
}
