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
        if (isX2Running(inWorld))
            return Status.ACTIVE;
        return inWorld < PersistentData.Instance.worldUnlocked ? Status.AVAILABLE : Status.LOCKED;
    }

    /// <summary>
    /// X2 мира на inSeconds секунд.
    /// </summary>
    public void ActivateX2(int inWorld, float inSeconds)
    {
        ref X2BonusStruct x2 = ref PersistentData.Instance.x2Data;
        if (x2.eraTimers == null)
            x2.eraTimers = new float[CONST.WORLDS_NUMBER];
        x2.eraTimers[inWorld] = inSeconds;
    }

    /// <summary>
    /// Доход мира: вдвое, пока идёт его X2, и во столько раз, сколько даёт улучшение лаборатории.
    /// </summary>
    public static float IncomeMultiplier(int inWorld)
    {
        return (isX2Running(inWorld) ? 2f : 1f) * PersistentData.Instance.labUpgradeGoldIncomeValue;
    }

    private static bool isX2Running(int inWorld)
    {
        float[] timers = PersistentData.Instance.x2Data.eraTimers;
        return timers != null && inWorld < timers.Length && timers[inWorld] > 0f;
    }

    /// <summary>
    /// Таймеры X2 идут.
    /// </summary>
    public static void Tick(float inDeltaTime)
    {
        float[] timers = PersistentData.Instance.x2Data.eraTimers;
        for (int i = 0; timers != null && i < timers.Length; i++)
            timers[i] = UnityEngine.Mathf.Max(0f, timers[i] - inDeltaTime);
    }
}
