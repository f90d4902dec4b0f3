/*
 * Holds one map model, created once and returned to every caller.
 */
namespace Evolution.Models
{
    public static class MapUtils
    {
        private static readonly MapModel currentMap = new MapModel();

        public static MapModel getCurrentMap()
        {
            return currentMap;
        }
    }
}
