// Token: 0x02000015 RID: 21
public enum IronSourceBannerPosition
{
	// Token: 0x040000B4 RID: 180
	TOP = 1,
	// Token: 0x040000B5 RID: 181
	BOTTOM
}
