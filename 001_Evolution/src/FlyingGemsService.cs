using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Летящие кристаллы.
/// </summary>
public class FlyingGemsService : IFlyingGemsService
{
    public FlyingGemsCount countOfCreatedFlying { get; } = new FlyingGemsCount();

    public int divider { get; } = 1;

    /// <summary>
    /// Каждый летящий кристалл стартует из центра и летит к счётчику.
    /// </summary>
    public void PopulateGemFlights(IEnumerable<SpriteOrderContainer> inObservedObjects)
    {
        foreach (SpriteOrderContainer gem in inObservedObjects)
            gem.transform.localPosition = Vector3.zero;
    }
}
