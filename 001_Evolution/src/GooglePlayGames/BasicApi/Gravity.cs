/*
 * Placement values, each with its own explicit integer, so member order does not matter.
 */
namespace GooglePlayGames.BasicApi
{
    public enum Gravity
    {
        TOP = 48,
                BOTTOM = 80,
                LEFT = 3,
                RIGHT = 5,
                CENTER_HORIZONTAL = 1,
    }
}
