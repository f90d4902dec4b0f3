/// <summary>
/// Размер существа на карте зоопарка, в клетках по стороне.
/// </summary>
public static class ZooCreatureSize
{
    public const int S1x1 = 1;
    public const int S2x2 = 2;
    public const int M3x3 = 3;
    public const int L4x4 = 4;
    public const int XL5x5 = 5;
    public const int XXL6x6 = 6;
    public const int XXXL = 7;
}
