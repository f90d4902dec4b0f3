using Evolution.Models;

/// <summary>
/// Сведения об игре для экранов: уровень игрока, ДНК пришельцев, настройки.
/// </summary>
public static class EvolutionGame
{
    public class AdSettings
    {
        /// <summary>
        /// С этого уровня игроку показывается реклама.
        /// </summary>
        public int iAdAvailableOnLevel = 3;
    }

    public class StaticData
    {
        public AdSettings adSettings = new AdSettings();

        public int level => PersistentData.Instance.evoMaxLevel;

        public int alienDNA => (int)PersistentData.Instance.alienDNA;
    }

    public static readonly StaticData staticData = new StaticData();
}
