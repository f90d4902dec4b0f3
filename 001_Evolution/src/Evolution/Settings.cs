namespace Evolution
{
    /// <summary>
    /// Настройки игры.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Уровень, на котором мир пройден.
        /// </summary>
        public const int LEVEL_FINISH_WORLD = 24;
    }
}
