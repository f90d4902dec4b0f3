namespace Evolution.Managers
{
    /// <summary>
    /// Запас топлива задания: 3000, 5000 или 10000 на ветку.
    /// </summary>
    public enum FuelType
    {
        COMMON,
        MEDIUM,
        MAX
    }
}
