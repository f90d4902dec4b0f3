/// <summary>
/// Перк улучшения: его доля растёт на step за уровень; DNA-ступени (dnaTierLevel) и качество яиц.
/// </summary>
public class PerkController
{
    public const int PERK_LOCKED_LEVEL = 10;

    public float step;

    public int dnaTierLevel { get => EvolutionController.levels.eggQualityEpic; set => EvolutionController.levels.eggQualityEpic = value; }

    public readonly EggQualityPerk eggQualityPerk = new EggQualityPerk();

    public PerkController(float inStep = 0f)
    {
        step = inStep;
    }

    public float GetScoreAtLevel(int inLevel, int inIndex) => inLevel * step;

    /// <summary>
    /// Закрытых перков в игре нет.
    /// </summary>
    public PerkVarData GetDataFromIndex(int inIndex) => new PerkVarData();

    public PerkVarData GetDataFromLevel(int inLevel) => new PerkVarData { maxSpawnLevel = inLevel + 1 };

    public class PerkVarData
    {
        public bool isLockedByUnknown;
        public int maxSpawnLevel;
    }

    /// <summary>
    /// Шанс вылупить яйцо на уровень выше: 1% за уровень качества.
    /// </summary>
    public class EggQualityPerk
    {
        public float rarityBoost => EvolutionController.levels.eggQuality * 0.01f;
    }

    /// <summary>
    /// Ступень «коллективного бонуса ДНК» и её цена в ДНК.
    /// </summary>
    public class DnaGroupData
    {
        public float bonus;
        public float _incrDecimal;
        public int egg;
        public int slate;
        public int _gem;
        public int _decimalCost;

        public decimal getDecimalCost() => _decimalCost;
    }
}
