using System;

/// <summary>
/// Число летящих кристаллов по числу полученных.
/// </summary>
public class FlyingGemsCount
{
    public int max = 10;

    /// <summary>
    /// Один летящий кристалл на кристалл, не больше max.
    /// </summary>
    public int EvaluateFlyingGems(int inGems)
    {
        return Math.Max(0, Math.Min(inGems, max));
    }
}
