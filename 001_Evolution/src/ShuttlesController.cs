using System;
using Evolution.DBs;
using Evolution.Models;
using UnityEngine;

/// <summary>
/// Полёты шаттлов.
/// </summary>
public class ShuttlesController : MonoBehaviour
{
    /// <summary>
    /// Начало полёта шаттла на 30 секунд: вылет засчитывается в данных.
    /// </summary>
    public static void OnSurvival30Start(PersistentData inData)
    {
        inData.shuttle.flyCount++;
    }

    private static DBGameConfig.ShuttleItem config => DBGameConfig.Instance.gameConfigItem.settings.shuttle;

    private ShuttleModel model => GameController.instance._dataManager.shuttle;

    /// <summary>
    /// Цели ступеней по веткам: [ступень, ветка].
    /// </summary>
    public int[,] stageTarget = new int[3, 3];

    public int warpGemsCost;

    /// <summary>
    /// Часы, которые пропускает ускорение за рекламу.
    /// </summary>
    public int rocketHours;

    /// <summary>
    /// Ступень, открытая в окне постройки (с 1).
    /// </summary>
    public int activeStage = 1;

    public bool canLaunch;

    public bool paused;

    public bool Paused => paused;

    public float prototypeEngineProgress;

    public bool prototypeLaunched;

    public bool isUpgraded;

    public GameObject tutorialPanel;

    private void Awake()
    {
        // часы полёта идут с игровым временем от нынешнего Unix-времени
        ShuttleFlyToMars.clockStart = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000d - Time.time;
        for (int stage = 0; stage < 3; stage++)
            for (int branch = 0; branch < 3; branch++)
                stageTarget[stage, branch] = config.stageTargets[stage][branch];
        warpGemsCost = config.warpGemsCost;
        rocketHours = config.rocketHours;
    }

    /// <summary>
    /// Топливо для запуска: сколько залито и сколько нужно.
    /// </summary>
    public int Current => (int)Mathf.Min(model.prepareToLaunch.fuel, Target);

    public int Target => (int)(config.fuelTarget * (1f - PersistentData.Instance.labUpgradeShuttleFuelValue));

    /// <summary>
    /// Длина полёта, короче с улучшением скорости из лаборатории.
    /// </summary>
    private int flightSeconds => (int)(config.flightSeconds / (1f + PersistentData.Instance.labUpgradeShuttleSpeedValue));

    public float fuelCost => Target;

    /// <summary>
    /// Экипаж: места, открытые ступенями.
    /// </summary>
    public bool[] crewEnabled => model.prepareToLaunch.passenger;

    public float eta => model.flying.getSecondsToEnd();

    public void RefreshLaunch()
    {
        model.prepareToLaunch.MaxFuel = Target;
        model.flying.HowMuchSecondsToFly = flightSeconds;
        canLaunch = model.prepareToLaunch.isCompleted() && !model.flying.isStarted();
    }

    /// <summary>
    /// Старт полёта (если он ещё не начат) и пропуск inWarpSeconds секунд.
    /// </summary>
    public void CalculateWarpTime(float inWarpSeconds)
    {
        if (!model.flying.isStarted())
        {
            model.flying.HowMuchSecondsToFly = flightSeconds;
            model.flying.start();
        }
        model.flying.boostFly((int)inWarpSeconds);
    }

    public bool UseGemsForWarp()
    {
        return GameController.instance.SpendGems(warpGemsCost);
    }

    public void ResetFlight()
    {
        model.flying.reset();
        model.prepareToLaunch.reset();
    }

    /// <summary>
    /// Каждая построенная ступень сажает своего члена экипажа.
    /// </summary>
    public void UnlockButton()
    {
        for (int i = 0; i < crewEnabled.Length; i++)
            crewEnabled[i] |= model.level > i;
    }

    /// <summary>
    /// Кнопка достройки снова с нуля.
    /// </summary>
    public void ResetButton()
    {
        prototypeEngineProgress = 0f;
    }
}
