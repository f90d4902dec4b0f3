/*
 * Holds DNA upgrade tables in one shared instance with no methods, so other code reads and changes
 * these fields directly. Two perks are built with a rate and the honor perk with none. Fixed
 * tables give egg thresholds, level caps and collective bonus tiers. Honor unlocks start empty.
 */
using System.Collections.Generic;

/// <summary>
/// Таблицы улучшений за ДНК: перки награды и выпадения ДНК, пороги качества яиц, ступени
/// коллективного бонуса. Очков чести нет: их ступени пусты.
/// </summary>
public class AppController
{
    public static readonly AppController instance = new AppController();

    public PerkController DnaRewardPerk = new PerkController(0.1f);
    public PerkController DnaDropPerk = new PerkController(0.025f);
    /// <summary>
    /// Unlike the two DNA perks above, this one uses the parameterless constructor.
    /// </summary>
    public PerkController HonorPtPerkController = new PerkController();

    public decimal dnaDropBaseCost = 10m;
    /// <summary>
    /// The thresholds rise: 10, 50, 100, 500.
    /// </summary>
    public int[] dnaEggRarityRewardThreshholds = { 10, 50, 100, 500 };
    public List<int> maxLvlForCost = new List<int> { 10, 10, 10 };

    /// <summary>
    /// Index 0 is a default tier. Tiers 1 to 3 raise the bonus by 5 each (5, 10, 15), and their
    /// _decimalCost grows fivefold (100, 500, 2500).
    /// </summary>
    public List<PerkController.DnaGroupData> dnaGroupHolders = new List<PerkController.DnaGroupData>
    {
        new PerkController.DnaGroupData(),
        new PerkController.DnaGroupData { bonus = 5f, _incrDecimal = 0.05f, egg = 1, slate = 1, _gem = 1, _decimalCost = 100 },
        new PerkController.DnaGroupData { bonus = 10f, _incrDecimal = 0.1f, egg = 2, slate = 2, _gem = 2, _decimalCost = 500 },
        new PerkController.DnaGroupData { bonus = 15f, _incrDecimal = 0.15f, egg = 3, slate = 3, _gem = 3, _decimalCost = 2500 }
    };

    public List<int> honorPtUnlocks = new List<int>();
    public bool isCustomHonor;
}
