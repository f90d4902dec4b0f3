/// <summary>
/// Тип точки появления на карте по размеру существа.
/// </summary>
public static class RandomZooPointType
{
    /// <summary>
    /// Размеры больше XXL6x6 ставятся как XXXL.
    /// </summary>
    public static int Get(int inSize)
    {
        return inSize > ZooCreatureSize.XXL6x6 ? ZooCreatureSize.XXXL : inSize;
    }
}
