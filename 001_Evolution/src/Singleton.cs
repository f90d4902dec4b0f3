/// <summary>
/// Один экземпляр класса на всю игру.
/// </summary>
public class Singleton<T> where T : new()
{
    public static readonly T Instance = new T();
}
