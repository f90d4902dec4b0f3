namespace Dagon
{
    /// <summary>
    /// Откуда берётся значение поля [DagonInjection]: SELF — из бинов, которые держит сам GrandManager.
    /// </summary>
    public enum Injection
    {
        SELF
    }
}
