/*
 * Values start at 1, so default(ShuttleSubstageEnum) is 0, which matches no named member.
 */
namespace Evolution.Enums
{
	public enum ShuttleSubstageEnum
	{
		none=1,
		construction=2,
		completed=3,
	}
}
