/// <summary>
/// Откуда просят ролик с наградой (окно или кнопка).
/// </summary>
public enum AdExtra
{
    NO_ADS_FREE_GEMS,
    SHARE_VIDEO,
    NO_VIDEO,
    PIGGY_X2,
    SKIP_MERGE,
    X2_BOOST,
    DAILY_REWARD_SKIP_COOLDOWN,
    QUESTS,
    SHUTTLE_WARP
}
