namespace com.welrimex.simple
{
    /// <summary>
    /// Обёртка над объектом для цепочки вызовов.
    /// </summary>
    public class SimpleDoObject<T>
    {
    }
}
