/*
 * Sends the game's analytics events to Firebase Analytics and keeps a snapshot of the player's
 * saved state. The static helpers in Log and gemSpend log events without an instance. The LogEvent
 * overloads and Analytics_StarFlightPart need the AnalyticsManager reached through instance, which
 * Awake sets. Start fills the snapshot from the save first, then sets up the Firebase package and
 * AppsFlyer.
 */
using UnityEngine;
using Evolution.Observer;
using UnityEngine.Purchasing;
using Firebase.Analytics;

public class AnalyticsManager : MonoBehaviour
{
    /// <summary>
    /// Event names, kept as static strings for other code to log with.
    /// </summary>
    public static string BOOSTER_PURCHASED_EPIC = "booster_purchased_epic";
    public static string BOOSTER_PURCHASED_EPIC_Q = "booster_purchased_epic_q";
    public static string BOOSTER_PURCHASED_COMMON = "booster_purchased_common";
    public static string BOOSTER_PURCHASED_COMMON_Q = "booster_purchased_common_q";
    public static string BOOSTER_OPENED_EPIC = "booster_opened_epic";
    public static string BOOSTER_OPENED_COMMON = "booster_opened_common";

    /// <summary>
    /// Each helper logs one event with its values.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// The long cast drops fractional seconds, so 95.8 seconds of play is sent as 95.
        /// </summary>
        public static void LevelReached(int lvl, float timePlayed)
        {
            Firebase.Analytics.FirebaseAnalytics.LogEvent("level_reached", new Parameter("level", lvl), new Parameter("time_played", (long)timePlayed));
        }

        /// <summary>
        /// time_played is truncated to whole seconds, as in LevelReached.
        /// </summary>
        public static void WorldReached(int worldNum, float timePlayed)
        {
            Firebase.Analytics.FirebaseAnalytics.LogEvent("world_reached", new Parameter("world", worldNum), new Parameter("time_played", (long)timePlayed));
        }

        public static void WorldReset(int worldResets, int goldDNA, int goldDNAActive)
        {
            Firebase.Analytics.FirebaseAnalytics.LogEvent("world_reset", new Parameter("resets", worldResets), new Parameter("gold_dna", goldDNA), new Parameter("gold_dna_active", goldDNAActive));
        }

        public static void CheatActivated()
        {
            Firebase.Analytics.FirebaseAnalytics.LogEvent("cheat_activated");
        }

        public static void CheatUsed()
        {
            Firebase.Analytics.FirebaseAnalytics.LogEvent("cheat_used");
        }

        /// <summary>
        /// The price is sent as an invariant-culture string, so 1.99 goes out as "1.99" even where
        /// the device locale writes "1,99". Only the transaction, bundle id, price and currency are
        /// sent.
        /// </summary>
        public static void Payment(string transactionID, string bundle_id, float price, string bundle_name, string currencyISOCode, Product product = null)
        {
            Firebase.Analytics.FirebaseAnalytics.LogEvent("payment", new Parameter("transaction", transactionID), new Parameter("bundle", bundle_id), new Parameter("price", price.ToString(System.Globalization.CultureInfo.InvariantCulture)), new Parameter("currency", currencyISOCode));
        }

        public static void FBLoginTry()
        {
            Firebase.Analytics.FirebaseAnalytics.LogEvent("fb_login_try");
        }

        public static void FBLoginSuccess()
        {
            Firebase.Analytics.FirebaseAnalytics.LogEvent("fb_login_success");
        }

        /// <summary>
        /// Uses the same gems_spend event name as gemSpend below, which sends a category instead of
        /// a purchase name and price.
        /// </summary>
        public static void GemsSpend(string purchaseName, int purchasePrice)
        {
            Firebase.Analytics.FirebaseAnalytics.LogEvent("gems_spend", new Parameter("purchase", purchaseName), new Parameter("price", purchasePrice));
        }
    }

    /// <summary>
    /// A snapshot of the saved player state, filled by PreparePlayerProperties.
    /// </summary>
    public struct PlayerProperties
    {
        public bool isFBLogged;
        public int playerLevel;
        public int gemsFree;
        public int gemsPurchased;
        public float timePlayed;
        public int worldResets;
        public int goldDNA;
        public int goldDNAActive;
        public int sessionsNumber;        
        public int daysPlayed;
        public string installDate;        
        public int purchaseLevel;
    }

    /// <summary>
    /// На что потрачены кристаллы.
    /// </summary>
    public enum GEMS_SPEND
    {
        CHEST, BOOSTER, CREATURE, EGG, INSTANT_TAP, BOX_UPGRADE, UPGRADES, DAILY_REWARD, PARKING_PLACE, SKIN, OTHER
    }

    /// <summary>
    /// The category is sent as the enum member's name, so GEMS_SPEND.BOX_UPGRADE goes out as the
    /// string "BOX_UPGRADE".
    /// </summary>
    public static void gemSpend(GEMS_SPEND inCategory)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("gems_spend", new Parameter("category", inCategory.ToString()));
    }

    /// <summary>
    /// Stays null until this object's Awake runs.
    /// </summary>
    public static AnalyticsManager instance;

    public FirebaseAnalytics firebaseAnalytics;
    public AppsFlyerAnalytics appsflyerAnalytics;
    public FacebookManager fbAnalytics;
    public MrgsAnalytics mrgsAnalytics;
    public PlayerProperties playerProperties;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Start reads PersistentData.Instance, which loads the save on first use.
    /// </summary>
    void Start()
    {
        // подготовка инфо о плеере для аналитики
        PreparePlayerProperties();
        // Runs after the player snapshot is taken. In the editor, the AppsFlyer Init that follows
        // does nothing, because its SDK calls are compiled only outside the editor.
        ValSettings.state.InitFirebasePackage();
        appsflyerAnalytics.Init();
    }

    public void LogEvent(string name)
    {       
        Firebase.Analytics.FirebaseAnalytics.LogEvent(name);
    }

    public void LogEvent(string inName, Parameter[] inParameters)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent(inName, inParameters);
    }

    public void LogEvent(string name, int parameterValue)
    {
        // The parameter is named after the event with "_1" appended, so LogEvent("boss_killed", 3)
        // sends the parameter boss_killed_1 = 3.
        Firebase.Analytics.FirebaseAnalytics.LogEvent(name, new Firebase.Analytics.Parameter(name + "_1", parameterValue));       
    }

    public void LogEvent(string name, string parameterName, string parameterValue)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent(name, new Firebase.Analytics.Parameter(parameterName, parameterValue));
    }

    public void LogEvent(string name, string parameterName, int parameterValue)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent(name, new Firebase.Analytics.Parameter(parameterName, parameterValue));
    }    

    /// <summary>
    /// A part of the star flight: a stage built (done) or the launch with its fuel.
    /// </summary>
    public void Analytics_StarFlightPart(int part, bool done, bool launch, int fuel)
    {
        // The two booleans are sent as the strings "True" or "False" from bool.ToString, while
        // part and fuel are sent as numbers.
        Firebase.Analytics.FirebaseAnalytics.LogEvent("star_flight_part", new Parameter("part", part), new Parameter("done", done.ToString()), new Parameter("launch", launch.ToString()), new Parameter("fuel", fuel));
    }

    /// <summary>
    /// Подготовка данных об игроке (вызывать один раз на сессию - После старта игры))
    /// </summary>
    private void PreparePlayerProperties()
    {        
        Evolution.Models.PersistentData playerModel = Evolution.Models.PersistentData.Instance;

        // is user logged with FB
        if (playerModel.FBInfo.isLoggedIn)
        {                
            // Together, the two branches copy FBInfo.isLoggedIn as it is.
            playerProperties.isFBLogged = true;
        }
        else
        {   
            playerProperties.isFBLogged = false;
        }

        playerProperties.playerLevel = playerModel.evoMaxLevel;
        playerProperties.gemsFree = playerModel.gems;
        playerProperties.gemsPurchased = playerModel.gemsPurchased;

        // The (int) cast drops the fraction before the value is stored back in a float, so 3600.7
        // seconds becomes 3600.
        playerProperties.timePlayed = (int)playerModel.timePlayed;

        playerProperties.worldResets = playerModel.worldResets;
        playerProperties.goldDNA = playerModel.goldDNA;
        playerProperties.goldDNAActive = playerModel.goldDNAActive;
        playerProperties.sessionsNumber = playerModel.launchedTimes;
        playerProperties.daysPlayed = playerModel.dayEnter;

        // installDate is the text form of timeStartPlay, so its format is whatever that type's
        // ToString gives.
        playerProperties.installDate = playerModel.timeStartPlay.ToString();
        playerProperties.purchaseLevel = playerModel.purchaseLevel;
    }
}
