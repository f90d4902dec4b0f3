/// <summary>
/// Заготовка массивов.
/// </summary>
public static class MemoryPool
{
    /// <summary>
    /// Новый массив длины inLength, заполненный inValue.
    /// </summary>
    public static T[] Init<T>(int inLength, T inValue)
    {
        T[] array = new T[inLength];
        for (int i = 0; i < inLength; i++)
            array[i] = inValue;
        return array;
    }
}
