using Evolution.Managers.Boosters;
using Evolution.Models;

/// <summary>
/// Бин бустеров, который GrandManager внедряет в поля [DagonInjection].
/// </summary>
public class BoosterManager
{
    /// <summary>
    /// X2 мира inWorld: идёт его таймер — активен; мир открыт — доступен.
    /// </summary>
    public Status GetBoostStatus(int inWorld)
    {
        float[] timers = PersistentData.Instance.x2Data.eraTimers;
        if (timers != null && inWorld < timers.Length && timers[inWorld] > 0f)
            return Status.ACTIVE;
        return inWorld < PersistentData.Instance.worldUnlocked ? Status.AVAILABLE : Status.LOCKED;
    }
}
