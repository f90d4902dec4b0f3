using Newtonsoft.Json;
using UnityEngine;

namespace Evolution.DBs
{
    /// <summary>
    /// Настройки игры из Resources/GameConfig: награды за рекламу и предложения.
    /// </summary>
    public class DBGameConfig
    {
        private static DBGameConfig instance;

        public static DBGameConfig Instance
        {
            get { return instance ?? (instance = new DBGameConfig()); }
        }

        public GameConfigItem gameConfigItem = JsonConvert.DeserializeObject<GameConfigItem>(Resources.Load<TextAsset>("GameConfig").text);

        public class GameConfigItem
        {
            public SettingsItem settings;
        }

        public class SettingsItem
        {
            public OffersItem offers;

            /// <summary>
            /// Монеты за досмотренную межстраничную рекламу.
            /// </summary>
            public double InterstitialCoinsReward;

            /// <summary>
            /// Календарь ежедневной награды: награда дня по порядку.
            /// </summary>
            public UIDailyReward.DailyRewardStruct[] dailyRewards;

            /// <summary>
            /// Инкубатор лаборатории: секунды до вылупления яйца, цена открытия в кристаллах (на число
            /// открытых) и сколько инкубаторов открыто в новой игре.
            /// </summary>
            public int incubationTime;
            public int costIncubator;
            public int incubatorsUnlocked;
        }

        public class OffersItem
        {
            /// <summary>
            /// Кристаллы за ролик на единицу множителя окна.
            /// </summary>
            public float REWARD_OFFERS_NOADS_GEMS_VALUE;
        }
    }
}
