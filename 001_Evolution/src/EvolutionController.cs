using System.Collections.Generic;
using Evolution.Models;

/// <summary>
/// Уровни улучшений панели (UIUpgrade) по своим полям UpgradesStruct в сохранении и цены их ступеней.
/// </summary>
public class EvolutionController
{
    public static readonly EvolutionController instance = new EvolutionController();

    public static ref UpgradesStruct levels => ref PersistentData.Instance.upgradesData;

    public readonly ComboLineController ComboLineController = new ComboLineController();
    public readonly DnaRewardController DnaRewardController = new DnaRewardController();
    public readonly DnaDropController DnaDropController = new DnaDropController();
    public readonly PerkController EvolutionPerkController = new PerkController();
    public readonly HonorPtController HonorPtController = new HonorPtController();
    public readonly EggChestController EggChestController = new EggChestController();

    /// <summary>
    /// Новые уровни записываются в сохранение.
    /// </summary>
    public void UpdateStats()
    {
        PersistentData.Instance.Save();
    }
}

/// <summary>
/// Линия комбо: уровень бонуса линии и уровень множителя, цены их ступеней (монеты).
/// </summary>
public class ComboLineController
{
    public int comboLvl { get => EvolutionController.levels.upgradeComboLine; set => EvolutionController.levels.upgradeComboLine = value; }
    public int comboMultLvl { get => EvolutionController.levels.upgradeComboMult; set => EvolutionController.levels.upgradeComboMult = value; }

    public List<int> comboCost = new List<int> { 500, 5000, 50000 };
    public List<float> bonusMult = new List<float> { 0f, 0.5f, 1f, 1.5f };
    public List<int> _comboMultCost = new List<int> { 1000, 10000, 100000 };
    public List<float> comboBonusMult = new List<float> { 0f, 0.25f, 0.5f, 0.75f };

    /// <summary>
    /// Полная линия: x2 с бонусом линии, умноженный на бонус множителя.
    /// </summary>
    public float comboBoost => (2f + bonusMult[comboLvl]) * (1f + comboBonusMult[comboMultLvl]);
}

public class DnaRewardController
{
    public int dnaRewardLevel { get => EvolutionController.levels.upgradeDNABonus; set => EvolutionController.levels.upgradeDNABonus = value; }
}

public class DnaDropController
{
    public int dnaDropLevel { get => EvolutionController.levels.upgradeDNADrop; set => EvolutionController.levels.upgradeDNADrop = value; }
}

/// <summary>
/// Очков чести в этой игре нет.
/// </summary>
public class HonorPtController
{
    public int HonorPT => 0;
}

public class EggChestController
{
    public int eggQualityLevel { get => EvolutionController.levels.eggQuality; set => EvolutionController.levels.eggQuality = value; }
    public int eggSpawnLevel { get => EvolutionController.levels.eggSpawn; set => EvolutionController.levels.eggSpawn = value; }
}
