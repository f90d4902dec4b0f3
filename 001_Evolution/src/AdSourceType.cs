public enum AdSourceType
{
	none,
	adMob,
	unityAd,
	ironSource,
	fbAd
}
