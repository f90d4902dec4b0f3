/*
 * Holds the player's saved main-screen state as plain fields for Newtonsoft JSON. dailyDay is the
 * exception: it keeps no value of its own and reads and writes the shared
 * PersistentData.Instance.dailyReward record. The two Add methods append entries to the gem and
 * golden DNA history lists, which start empty rather than null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Evolution.Models
{
    /// <summary>
    /// Игрок на главном экране: уровень, мир, таймеры, история кристаллов (сами монеты и кристаллы — в сохранении).
    /// </summary>
    [Serializable]
    public class PlayerModel
    {
        public bool isFirstRun = true;
        public int currentLevel;
        public int evoWorld;
        public LabStage tutorialState;
        public GameMode currentGameMode;

        public float eggTimer;
        public int eggCounter;
        public int teachedLevel;
        public int firstCreatureMerge;
        public float mCPS = 1f;
        public float currentLevelForEvoWarFromSeconds;

        /// <summary>
        /// Время последнего выхода из игры (unix, с).
        /// </summary>
        public long applicationLastTime;
        public long serverTimestamp;
        public int v_dayNumber;
        public long v_dayNumberTimestamp;
        public long v_timestampDaily;
        public int v_daysInMRGameStore;
        /// <summary>
        /// День ежедневной награды: следующий в ряду (запись одна — dailyReward сохранения).
        /// </summary>
        [JsonIgnore]
        public int dailyDay
        {
            // The day is one higher than the stored count. With rewardsInRow at 0 it reads 1, and
            // setting it to 3 stores 2. JsonIgnore keeps this value out of this model's JSON,
            // since it already lives in the dailyReward record.
            get => PersistentData.Instance.dailyReward.rewardsInRow + 1;
            set => PersistentData.Instance.dailyReward.rewardsInRow = value - 1;
        }

        public int gemBonus;
        public int gemVaultStock;
        public int gemVaultBonus;
        public int skipOffers;

        /// <summary>
        /// Флаги ресурсов игрока (события, миграции) и их числа.
        /// </summary>
        public List<string> resourcesConclusion = new List<string>();
        public Dictionary<string, double> resourcesConclusionData = new Dictionary<string, double>();

        public List<HistoryRecord> gemsDataHistory = new List<HistoryRecord>();
        public List<HistoryRecord> goldenDNAHistory = new List<HistoryRecord>();

        public bool ufoShopAppearance;
        public bool isNYMode;
        public bool migrationMiningMode;
        public bool eventGemEarnMode;
        public int cheaterPetState;
        public bool isActivateByMissingInstallUpdateProcessedOnce;
        public bool isMarketAccountInitPassedRetail;

        public void AddGemsDataHistory(string inType, int inValue, long inTimestamp)
        {
            // Each call adds a new record, even when type and timestamp repeat. Nothing here
            // merges or trims entries, so the list only grows.
            gemsDataHistory.Add(new HistoryRecord { type = inType, value = inValue, timestamp = inTimestamp });
        }

        public void AddGoldenDNAHistory(string inType, float inValue, long inTimestamp)
        {
            goldenDNAHistory.Add(new HistoryRecord { type = inType, value = inValue, timestamp = inTimestamp });
        }
    }
}
