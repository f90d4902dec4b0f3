// Token: 0x02000087 RID: 135
public enum DailyRewardType
{
	// Token: 0x0400033D RID: 829
	none,
	// Token: 0x0400033E RID: 830
	gems,
	// Token: 0x0400033F RID: 831
	coins,
	// Token: 0x04000340 RID: 832
	creature,
	// Token: 0x04000341 RID: 833
	gemvault,
	// Token: 0x04000342 RID: 834
	boosterCommon,
	// Token: 0x04000343 RID: 835
	goldDna
}
