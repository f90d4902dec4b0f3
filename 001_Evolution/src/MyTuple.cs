/// <summary>
/// Пара значений.
/// </summary>
public class MyTuple<T1, T2>
{
    /// <summary>
    /// Both items stay public and writable after construction.
    /// </summary>
    public T1 Item1;
    public T2 Item2;

    public MyTuple(T1 inItem1, T2 inItem2)
    {
        Item1 = inItem1;
        Item2 = inItem2;
    }
}
