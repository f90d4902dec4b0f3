public enum DailyRewardType
{
	none,
	gems,
	coins,
	creature,
	gemvault,
	boosterCommon,
	goldDna
}
