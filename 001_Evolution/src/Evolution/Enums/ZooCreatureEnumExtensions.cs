using System;

namespace Evolution.Enums
{
    /// <summary>
    /// Имена видов существ.
    /// </summary>
    public static class ZooCreatureEnumExtensions
    {
        /// <summary>
        /// Вид существа по его имени.
        /// </summary>
        public static ZooCreatureEnum getCreatureEnum(this string inName)
        {
            return (ZooCreatureEnum)Enum.Parse(typeof(ZooCreatureEnum), inName);
        }
    }
}
