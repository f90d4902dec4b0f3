// Token: 0x02000007 RID: 7
public static class GPGSIds
{
	// Token: 0x04000046 RID: 70
	public const string leaderboard_top_players = "YOUR_LEADERBOARD_ID";
}
