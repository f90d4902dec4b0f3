/*
 * Gives static access to main-screen data and services. Some helpers are created when the class
 * loads. The data properties read PersistentData.Instance on every access, so they follow whatever
 * save is current. Init must run before Get, because the service table is filled only there.
 */
using System;
using System.Collections.Generic;
using Evolution.Models;
using UnityEngine;

namespace Evolution.Bean
{
    /// <summary>
    /// Доступ к данным и службам главного экрана.
    /// </summary>
    public static class G
    {
        public static GameController _gameController;
        public static AppState _appState = new AppState();
        public static PlayClash _playClash = new PlayClash();
        public static ServerChallengeService _serverChallengeService = new ServerChallengeService();
        public static PurchasedGems _purchasedGems = new PurchasedGems();
        public static FirstPurchase _firstPurchase = new FirstPurchase();

        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public static PersistentData _dataManager => PersistentData.Instance;
        public static PlayerModel _playerModel => _dataManager.playerModel;
        public static QuestContainer _questModel => _dataManager.questModel;
        public static ResearchModel _researchModel => _dataManager.researchModel;

        /// <summary>
        /// Главный экран запущен: его службы готовы, первый ли это запуск — известно.
        /// </summary>
        public static void Init(GameController inGameController)
        {
            _gameController = inGameController;
            services[typeof(IFlyingGemsService)] = new FlyingGemsService();
            // When the key is absent, FirstOpen defaults to 1, and the next line sets it to 0. So
            // IsFirstOpen is true only on the first Init of a fresh install, and a second Init in
            // the same run sees false.
            _appState.IsFirstOpen = PlayerPrefs.GetInt("FirstOpen", 1) == 1;
            PlayerPrefs.SetInt("FirstOpen", 0);
        }

        /// <summary>
        /// Служба типа T для inOwner.
        /// </summary>
        public static T Get<T>(object inOwner)
        {
            // Throws KeyNotFoundException for any type that Init did not register; here that means
            // anything other than IFlyingGemsService.
            return (T)services[typeof(T)];
        }
    }
}
