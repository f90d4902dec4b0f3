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
            /// Особый пакет окна нехватки кристаллов.
            /// </summary>
            public NoSaleOffersItem noSaleOffers;

            /// <summary>
            /// Монеты за досмотренную межстраничную рекламу.
            /// </summary>
            public double InterstitialCoinsReward;

            /// <summary>
            /// Уровень биома по ступеням: сколько пришельцев вылупить в биоме, цена в ДНК пришельцев и в кристаллах.
            /// </summary>
            public int[] creatureHatchesForBiomeUpgrade, biomeUpgradeCost, biomeUpgradeCostGems;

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

            /// <summary>
            /// Сезонные ивенты с призраками.
            /// </summary>
            public System.Collections.Generic.List<EventSettings> events;

            public ShuttleItem shuttle;
        }

        /// <summary>
        /// Шаттл: цели ступеней [ступень][ветка], топливо для запуска, длина полёта в секундах,
        /// цена ускорения в кристаллах, часы ускорения за рекламу.
        /// </summary>
        public class ShuttleItem
        {
            public int[][] stageTargets;
            public int fuelTarget;
            public int flightSeconds;
            public int warpGemsCost;
            public int rocketHours;
        }

        public class OffersItem
        {
            /// <summary>
            /// Кристаллы за ролик на единицу множителя окна.
            /// </summary>
            public float REWARD_OFFERS_NOADS_GEMS_VALUE;

            /// <summary>
            /// Время стартового и недельного предложений, в секундах.
            /// </summary>
            public float STARTER_OFFER_DURATION;
            public float WEEKLY_OFFER_DURATION;
        }

        public class NoSaleOffersItem
        {
            /// <summary>
            /// Товар каталога (его имя) и его бонус без скидки и в предложении.
            /// </summary>
            public string INAPP_KEY_NO_SALE;
            public int NO_SALE_EGG_PACK_BOOST_VALUE;
            public int OFFERS_EGG_PACK_BOOST_VALUE;
        }
    }
}
