public enum IronSourceBannerPosition
{
	TOP = 1,
	BOTTOM
}
