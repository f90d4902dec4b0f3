using System.Collections.Generic;

/// <summary>
/// Летящие к счётчику кристаллы.
/// </summary>
public interface IFlyingGemsService
{
    FlyingGemsCount countOfCreatedFlying { get; }

    /// <summary>
    /// Сколько летящих кристаллов показывать на один видимый.
    /// </summary>
    int divider { get; }

    void PopulateGemFlights(IEnumerable<SpriteOrderContainer> inObservedObjects);
}
