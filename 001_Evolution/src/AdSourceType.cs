// Token: 0x02000029 RID: 41
public enum AdSourceType
{
	// Token: 0x0400010A RID: 266
	none,
	// Token: 0x0400010B RID: 267
	adMob,
	// Token: 0x0400010C RID: 268
	unityAd,
	// Token: 0x0400010D RID: 269
	ironSource,
	// Token: 0x0400010E RID: 270
	fbAd
}
