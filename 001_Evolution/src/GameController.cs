/*
 * GameController runs the main screen of a merge game, and other code reaches it through the
 * static instance set in Awake. Start creates the autosave timer, and FillInitialData then loads
 * PersistentData.Instance into _dataManager, fills defaults on a first run, builds the per-branch
 * prefab arrays, puts the saved field back and pays for the time spent away through Timewarp.
 * After that, Update advances the egg timer and hatches creatures. CheckFuse and TryMergeCreatures
 * merge creatures and feed the gem vault, quest counters and unlock records, while AddCoins and
 * AddGems route currency through multipliers and resource flags. SwitchGameMode swaps the field
 * for the zoo map by rebuilding ZooMovers from the zoo model, and SaveField writes the field into
 * the save before every Save.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Evolution;
using Evolution.Managers;
using Evolution.Models;
using System;
using Evolution.Bean;
using System.Runtime.CompilerServices;
using System.Linq;
using Firebase.Analytics;
using UnityEngine.UI;
using Evolution.Observer;
using Newtonsoft.Json;

public partial class GameController : BeanMonoBehaviour
{
    /// <summary>
    /// Filled from outside through the DagonInjection attribute. It spawns the aliens that may
    /// spawn at start and after a hatch, and it turns the zoo map on and off.
    /// </summary>
    [DagonInjection]
    ZooManager zooManager;

    /// <summary>
    /// Update hatches eggs only while this is normal. SwitchGameMode compares the requested mode
    /// with it and does nothing when they match.
    /// </summary>
    public GameMode currentGameMode;
    public GameObject canvasMain;
    public GameObject canvasZoo;
    public GameObject canvasCommon;

    public LabController _labController;
    public MergerController mergerController;
    public UIPig piggy;
    public Text debugText;
    public UIIngame _uiIngame;
    public Tutorial _tutorial;
    public int isGui = 1;

    [Header("Placeholders")]
    public Collider2D firstEggBounds;
    public Collider2D[] worldBounds;
    public Collider2D[] worldBoundsCulture;
    public Collider2D[] worldBoundsWar;
    public GameObject branchedWorldsContainer;
    public Collider2D spawnBounds;
    public Collider2D firstEggSpawnBounds;
    public GameObject highlightFX;
    public GameObject worldTransferFX;
    public GameObject coinTextFX;

    /// <summary>
    /// SpawnCreature indexes these arrays by creature level, clamped to the array length.
    /// getCreaturesArrayOfWorld indexes the plain arrays by a world's evo levels and the _Skin
    /// arrays by its skin numbers.
    /// </summary>
    [Header("Prefabs")]
    public GameObject[] creaturesPrefab;
    public GameObject[] creaturesPrefabCulture;
    public GameObject[] creaturesPrefabWar;
    public GameObject[] creaturesPrefab_Skin;
    public GameObject[] creaturesPrefabCulture_Skin;
    public GameObject[] creaturesPrefabWar_Skin;
    /// <summary>
    /// Each of these is a 7 by 6 grid with one row per branch, as getArrayIndexOf numbers them.
    /// FillInitialData allocates them and then replaces them with the grids of the saved world.
    /// </summary>
    public GameObject[,] creaturesArray;
    public GameObject[,] creaturesArrayCulture;
    public GameObject[,] creaturesArrayWar;
    public ZooCreaturePrefab zooPrefabs;
    public GameObject[] ghostPrefab;
    public GameObject[] happyNYPrefab;

    [Space(10)]
    public float[] evosIncome;
    public int[] epicMultiplier;
    public int[] ascendMultiplier;

    Vector2 spawnPosition;

    /// <summary>
    /// FillInitialData overwrites this with the research eggCooldownTime, so the inspector value
    /// only holds until Start. The time between eggs is this value divided by income times
    /// CPSBoost.
    /// </summary>
    [Header("Constants")]
    public float SPAWN_TIME_BASE;
    /// <summary>
    /// Set to 36 both in Awake and in FillInitialData. Update stops the egg timer once the field
    /// holds this many creatures.
    /// </summary>
    int MAX_CREATURES;
    /// <summary>
    /// Awake multiplies the first PurchasesCount entries by 1.25, each one once, so the array needs
    /// at least that many entries.
    /// </summary>
    public float[] BUY_EVO_MULTIPLIER;
    public float REWARD_COOLDOWN;
    public int REWARD_VIDEO_MAX;

    [Header("x2 Offer by Timer")]
    public float VIDEO_OFFER_START_COOLDOWN = 5f;
    int videoOffersShown = 0;

    /// <summary>
    /// GetDNAReward multiplies this by the DNA bonus perk to get the value of one rewarded video.
    /// </summary>
    [Header("Golden DNA")]
    public int GOLD_DNA_MULTIPLIER;
    public float GOLD_DNA_SPAWN_CHANCE;

    /// <summary>
    /// StartMerger passes this to mergerController.Run. A new merger can only start after that run
    /// has switched the merger object off.
    /// </summary>
    [Header("Merger")]
    public float MERGER_COOLDOWN;

    /// <summary>
    /// Sets the period of autosaveManager. Each time it elapses, the field is saved into world data
    /// and then the whole save is written.
    /// </summary>
    [Header("Autosave")]
    public float AUTOSAVE_COOLDOWN;

    [Header("X2 Timer Bonus")]
    public float X2_TIMER_BONUS;

    /// <summary>
    /// Задержка перед окном, открытым кнопкой другого окна.
    /// </summary>
    public float delayTimeClicker;
    
    /// <summary>
    /// For a vault level L, the bonus per merge is BONUS_START + L * BONUS_ADD and the capacity is
    /// CAP_START + L * CAP_ADD. For example, with a start of 5, a step of 2 and level 3, a merge
    /// adds 11 gems.
    /// </summary>
    [Header("Gem Vault")]
    public int GEM_VAULT_CAP_START;
    public int GEM_VAULT_CAP_ADD;
    public int GEM_VAULT_BONUS_START;
    public int GEM_VAULT_BONUS_ADD;
    /// <summary>
    /// Assigned in FillInitialData. Almost every method reads it, so none of them may run before
    /// Start.
    /// </summary>
    public PersistentData _dataManager;

    /// <summary>
    /// Holds the saved applicationLastTime. FillInitialData subtracts it from the current Unix time
    /// in seconds, and a value of zero or less skips the offline reward altogether.
    /// </summary>
    public long offlineTimeInSeconds;

    /// <summary>
    /// Reads and writes playerModel.eggTimer, so the egg progress that has built up so far is
    /// stored with the save.
    /// </summary>
    public float eggTime
    {
        get { return _dataManager.playerModel.eggTimer; }
        set { _dataManager.playerModel.eggTimer = value; }
    }
    bool isDataInitialized = false;
    bool isSwitchingWorld = false;
    /// <summary>
    /// While this is true and creatureDragging is set, FixedUpdate keeps moving that creature to
    /// the drag position.
    /// </summary>
    public bool isDraggingCreature;

    public bool isClickedCreatureZoo;
    public bool isDraggingZooMap;

    public int currentWorld;

    public float videoOfferTimer = 0;

    public bool isQuestWindowShowedAfterPiggy = false;

    /// <summary>
    /// Set in Awake. If more than one controller wakes, the last one to run Awake is the one that
    /// stays.
    /// </summary>
    public static GameController instance;

    /// <summary>
    /// Created in Start and ticked from Update with the frame time.
    /// </summary>
    public TimeManager autosaveManager;

    /// <summary>
    /// The live zoo-map movers. SwitchToZoo rebuilds this list, SwitchFromZoo empties it, and
    /// calculationZoo sums their sizes.
    /// </summary>
    public List<ZooMover> zooCreatures = new List<ZooMover>();

    /// <summary>
    /// The egg interval is divided by this value, so 2 halves the time between eggs. Update drops
    /// any leftover egg time whenever this is not 1.
    /// </summary>
    private float mCPSBoost = 1f;

    public float CPSBoost
    {
        get { return mCPSBoost; }
        set { mCPSBoost = value; }
    }

    private float cooldownSeconds;

    /// <summary>
    /// The creature currently being dragged, which FixedUpdate moves.
    /// </summary>
    public CreatureMover creatureDragging;

    private void Awake()
    {
        // The instance is assigned first, so that Start methods elsewhere that read
        // GameController.instance find it.
        instance = this;
        MAX_CREATURES = 36;
        // With PurchasesCount at 2, entries 0 and 1 each become 1.25 times larger, and the later
        // entries stay as they are.
        for (int i = 0; i < PlayerPrefs.GetInt("PurchasesCount", 0); i++)
        {
            BUY_EVO_MULTIPLIER[i] *= 1.25f;
        }
    }

    void Start()
    {
        // G.Init comes before FillInitialData, because FillInitialData reads G._appState,
        // G._playerModel and the other G members.
        G.Init(this);
        // The field is saved into the current world's data before the save is written, so the
        // autosave keeps the creatures too.
        autosaveManager = new TimeManager(AUTOSAVE_COOLDOWN, () => { SaveField(); _dataManager.Save(); });

        FillInitialData();
        // Creatures on the Creature layer pass through each other and never collide.
        Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("Creature"), LayerMask.NameToLayer("Creature"), true);
        UIEnvironment.instance.gemBarManager.Setup();

        // The overlay's alpha is set to zero first. Its Show callback then switches the overlay's
        // object off.
        UIEnvironment.instance.translucentOverlay.alpha = 0;
        UIEnvironment.instance.loadingOverlay.SetActive(false);
        UIEnvironment.instance.translucentOverlay.Show(1f, 0f, null, () =>
        {
            UIEnvironment.instance.translucentOverlay.gameObject.SetActive(false);
        });

        if (G._appState.IsFirstOpen)
            AnalyticsHelper.NewsFirstTimePlayingTheGame();

        // 86400 seconds, which is one day.
        long day = 60 * 60 * 24;

        // The last term moves from now to the next local midnight. For example, at 10:00 UTC with
        // an offset of +3, it gives 86400 - 10800 - 36000 = 39600 s, which lands on 21:00 UTC,
        // that is local midnight. The saved OfflineTime and a random 16 to 23 hours are added on
        // top.
        long todayMidnight = DateTimeOffset.UtcNow.AddSeconds(PlayerPrefs.GetFloat("OfflineTime", 0f)).AddHours(UnityEngine.Random.Range(16, 24)).AddSeconds(day - (DateTimeOffset.Now.Offset.Hours * 3600) - ((DateTimeOffset.UtcNow.ToUnixTimeSeconds()) % day)).ToUnixTimeSeconds();

        AppStorage.PushNotificationsDeadline = todayMidnight;

        UIEnvironment.instance.AssignSoundButtons();
        com.welrimex.backend.BackendController backend = com.welrimex.backend.BackendController.Instance;
        // The remote save is fetched only after the backend loader is ready, and only while
        // skipRemoteSave is off. OfferRemoteSave receives the reply.
        backend.startLoader(() => { if (!_dataManager.skipRemoteSave) backend.loadData(OfferRemoteSave); });
    }

    /// <summary>
    /// A save of this player on the server that has more time played than this one is offered
    /// (Start asks for it only while the player has not killed the remote save in the settings).
    /// </summary>
    private void OfferRemoteSave(string inJson)
    {
        // A null reply means there is no remote save, and nothing is shown.
        if (inJson == null)
            return;
        // The reply is decrypted by SaveCrypto before it is read as JSON into a full
        // PersistentData.
        PersistentData remote = JsonConvert.DeserializeObject<PersistentData>(SaveCrypto.Decrypt(inJson));
        // A remote save whose time played is equal to or lower than the local one is not offered.
        if (remote.timePlayed <= _dataManager.timePlayed)
            return;
        UIMessageRemoteSaveFound window = UIEnvironment.instance.remoteSaveFound;
        window.data = remote;
        window.controller = new GameData.Controllers.LocalController();
        // The window shows the remote save's time played, coins and gems. The window gets the
        // whole remote save in data, and LocalController is the controller it is given.
        window.Init(remote.timePlayed, remote.Coins, remote.gems);
        window.gameObject.SetActive(true);
    }

    /// <summary>
    /// Time played as hours, days and years.
    /// </summary>
    public static string PresentTime(float inSeconds)
    {
        // Only the Hours part (0 to 23) is shown, and minutes are dropped. For example, 400000 s
        // is 4 days, 15 h and 400 s, which gives "15h, 4d, 0y".
        TimeSpan t = TimeSpan.FromSeconds(inSeconds);
        return t.Hours + "h, " + t.Days % 365 + "d, " + t.Days / 365 + "y";
    }

    void FillInitialData()
    {
        // The mode is set to normal first, so that the SwitchGameMode call further down finds a
        // difference only when the save holds zoo.
        currentGameMode = GameMode.normal;

        _dataManager = PersistentData.Instance;
        // A save still at init moves on to the first tutorial step.
        if (_dataManager.tutorialStep == TutorialStep.init) _dataManager.tutorialStep = TutorialStep.clickEgg;
        // On a first run, the quest, shuttle, research, world and zoo models get their defaults.
        // isFirstRun is cleared, so this happens only once.
        if (_dataManager.playerModel.isFirstRun)
        {
            _dataManager.questModel = _dataManager.GetDefaultQuestContainer();
            _dataManager.shuttle = _dataManager.GetDefaultShuttleModel();
            _dataManager.playerModel.isFirstRun = false;
            _dataManager.researchModel = _dataManager.GetDefaultResearchModel();
            _dataManager.worldModel = _dataManager.GetDefaultWorld();
            _dataManager.zooModel = _dataManager.GetDefaultZooMapModel();
        }

        // A value above zero means the app ran before, and it triggers the offline Timewarp below.
        offlineTimeInSeconds = _dataManager.playerModel.applicationLastTime;

        _dataManager.playerModel.v_dayNumber = Evolution.Utils.OffersCooldown.GetDayNumberLifecycle();
        _dataManager.playerModel.v_dayNumberTimestamp = PersistentData.Instance.playerModel.serverTimestamp;
        _dataManager.playerModel.v_timestampDaily = PersistentData.Instance.playerModel.serverTimestamp;
        _dataManager.playerModel.v_daysInMRGameStore = 1;

        // With the shuttle on board, its countdown coroutine starts and flyCount is reset to 0.
        // Timewarp then adds one to flyCount for each egg interval spent away.
        if(_dataManager.questModel.questShuttleOnBoard)
        {
            ActivateShuttle();
            _dataManager.shuttle.flyCount = 0;
        }
        
        // DebugSpawn reads y 5.5 from this.
        spawnPosition = new Vector2(0, 5.5f);

        MAX_CREATURES = 36;
        // From here on the research value replaces the inspector value.
        SPAWN_TIME_BASE = _dataManager.researchModel.eggCooldownTime.value;

        creaturesArray = new GameObject[7, 6];
        creaturesArrayCulture = new GameObject[7, 6];
        creaturesArrayWar = new GameObject[7, 6];
        getWorldStruct(0, BranchType.science);
        getWorldStruct(0, BranchType.culture);
        getWorldStruct(0, BranchType.war);
        // The three grids are built for the saved evo world. Each call fills the rows of all three
        // branches, and only the world struct looked up differs.
        creaturesArray = getCreaturesArrayOfWorld(_dataManager.playerModel.evoWorld, BranchType.science);
        creaturesArrayCulture = getCreaturesArrayOfWorld(_dataManager.playerModel.evoWorld, BranchType.culture);
        creaturesArrayWar = getCreaturesArrayOfWorld(_dataManager.playerModel.evoWorld, BranchType.war);
        if (_dataManager.shuttle != null)
            _uiIngame.setShuttleCharge(_dataManager.shuttle.flyCount);

        _uiIngame.wallEggUI.SetInfo();
        // currentWorld must be set before SWITCH_LOCATION, UnlockSky and InhabitateWorld, because
        // all three read it.
        currentWorld = _dataManager.playerModel.evoWorld;
        this.trigger(MailEnum.SWITCH_LOCATION, currentWorld);

        UnlockSky(true);

        // When a tutorial object is present, the lab resumes its saved tutorial state. Without
        // one, the lab starts at stage6.
        if (_tutorial != null)
            _labController.SetStage(_dataManager.playerModel.tutorialState, isFirstStart: true);
        else
            _labController.SetStage(LabStage.stage6, isFirstStart: true);

        // The incubators are initialized before any alien spawns, and only aliens whose
        // unlockSpawning is true are spawned.
        InitIncubators();
        foreach (ZooCreatureModel alien in _dataManager.zooCreatures.Where(model => model.unlockSpawning))
            zooManager.spawning(alien);
        // When the saved mode is normal, this returns at once, because currentGameMode was set to
        // normal above.
        SwitchGameMode(_dataManager.playerModel.currentGameMode);
        _uiIngame.EvoLabInitialize(_labController.GetOreTypeByStage(), _dataManager.playerModel.eggCounter);
        _uiIngame._hyperspaceColony.UIColonyInitialize();
        // The colony runs only when the saved level counter is above 1.
        if (_dataManager.playerModel.currentLevelForEvoWarFromSeconds > 1)
             _uiIngame._hyperspaceColony.StartStopHyperSpaceColony(true);
        else
             _uiIngame._hyperspaceColony.StartStopHyperSpaceColony(false);
        _uiIngame.UpdateShields();
        _uiIngame.UpdateDaily();
        // The saved field comes back first. The eggs added by Timewarp then land on top of it.
        InhabitateWorld();
        if (offlineTimeInSeconds > 0)
        {
            // The coin balance before the warp is kept, so the piggy can show only what the time
            // away earned.
            float coinsBefore = _dataManager.Coins;
            // For example, if the app was last used 3600 s ago, Timewarp gets 3600 seconds to
            // spend on egg intervals.
            long secondsAway = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - offlineTimeInSeconds;
            Timewarp(secondsAway);
            RefreshAfterSleep();
            // The piggy shows what the time away earned.
            if (_dataManager.Coins > coinsBefore)
            {
                piggy.Init(_dataManager.Coins - coinsBefore, secondsAway);
                piggy.Show();
            }
        }

        // At level 2 or above, before the install-update check has run once: if that provider is
        // active and retail account init has not passed, the check is only marked done and quest
        // logic stays off for this start. In every other case, quest logic is activated.
        if (G._appState.isActivateMainQuestLogic)
        {
            int currentLevel = G._playerModel.currentLevel;
            bool more2Level = currentLevel >= 2;
            bool _isActivateByMissingInstallUpdate = !G._playerModel.isActivateByMissingInstallUpdateProcessedOnce;
            if (more2Level && _isActivateByMissingInstallUpdate)
            {
                if (MissingInstallUpdateProvider.Instance.IsActive
                && !G._playerModel.isMarketAccountInitPassedRetail)
                {
                    G._playerModel.isActivateByMissingInstallUpdateProcessedOnce = true;
                }
                else
                {
                    ActivateMainQuestLogic();
                }
            }
            else
            {
                ActivateMainQuestLogic();
            }
        }
    }

    public void Timewarp(float timeInSeconds)
    {
        // Each pass stands for one egg interval spent away, and the loop runs until less than one
        // interval is left.
        while (timeInSeconds > 0)
        {
            // The same interval that Update uses. For example, a base of 10 with income 2 and
            // boost 1 gives 5 s, so 23 s away makes four passes and leaves 3 s.
            float spawnTimer = SPAWN_TIME_BASE / (_dataManager.playerModel.mCPS * CPSBoost);
            // An interval at or below zero, or one longer than the remaining time, ends the warp.
            if (spawnTimer <= 0 || timeInSeconds < spawnTimer)
            {
                break;
            }

            // PopulateEggsAfterSleep may place an egg on the field, and the coins below are paid
            // on every pass either way.
            PopulateEggsAfterSleep();
            // Coins are priced from the research levelEgg value together with the epic and ascend
            // spawn counters.
            int addedCount = _dataManager.researchModel.levelEgg.value;

            if (_dataManager.researchModel.IsResourcefulPeopleEnable)
            {
                AddCoinsNoMults(
                    _dataManager.researchModel.GetCoinCost(addedCount, (int)_dataManager.uiEggsSpawnedModel.EpicSpawnedCounter, (int)_dataManager.uiEggsSpawnedModel.AscendSpawnedCounter)
                    * (float)_dataManager.researchModel.EggSellCoinMult.value
                    * (float)_dataManager.researchModel.ResourcefulPeople.value
                );
            }
            {
                // This block runs on every pass, whether or not ResourcefulPeople is enabled.
                // AddCoinsNoMults leaves out the transmutation multiplier but still applies the
                // gem bonus.
                AddCoinsNoMults(
                    _dataManager.researchModel.GetCoinCost(addedCount, (int)_dataManager.uiEggsSpawnedModel.EpicSpawnedCounter, (int)_dataManager.uiEggsSpawnedModel.AscendSpawnedCounter)
                    * (float)_dataManager.researchModel.EggSellCoinMult.value
                );
            }
            // eggTimer ends up holding the time left after the last whole interval, 3 s in the
            // example above, so the live timer continues from there.
            timeInSeconds -= spawnTimer;
            _dataManager.playerModel.eggTimer = timeInSeconds;

            // Each interval spent away adds one to the shuttle's flyCount while the shuttle is on
            // board.
            if(_dataManager.questModel.questShuttleOnBoard == true)
            {
                _dataManager.shuttle.flyCount = _dataManager.shuttle.flyCount+1;
            }
        }
    }

    void PopulateEggsAfterSleep()
    {
        // With income at or above the smartEggs threshold, one egg is drawn by weight on each
        // call, and nothing else is checked.
        if (_dataManager.playerModel.mCPS >= _dataManager.researchModel.smartEggs.value)
        {
            // The weights are summed as integers. For example, weights of 5, 3, 2 and 0 give 10,
            // so a draw of 0 to 4 is level 1, 5 to 7 is level 2, and 8 to 9 is level 3.
            int sumEggSpawnChance =
                (int)_dataManager.researchModel.eggLevel1.value
                + (int)_dataManager.researchModel.eggLevel2.value
                + (int)_dataManager.researchModel.eggLevel3.value
                + (int)_dataManager.researchModel.goo.value;

            int chance = UnityEngine.Random.Range(0, sumEggSpawnChance);
            
            CreatureMover spawnedEgg;

            if (chance < _dataManager.researchModel.eggLevel1.value)
            {
                spawnedEgg = SpawnCreatureAtRandomPos(1);
            }
            else if (chance < (int)_dataManager.researchModel.eggLevel1.value + _dataManager.researchModel.eggLevel2.value)
            {
                spawnedEgg = SpawnCreatureAtRandomPos(2);
            }
            else if (chance < (int)_dataManager.researchModel.eggLevel1.value + _dataManager.researchModel.eggLevel2.value +
                     _dataManager.researchModel.eggLevel3.value)
            {
                spawnedEgg = SpawnCreatureAtRandomPos(3);
            }
            else if (chance < (int)_dataManager.researchModel.eggLevel1.value + _dataManager.researchModel.eggLevel2.value +
                     _dataManager.researchModel.eggLevel3.value + _dataManager.researchModel.goo.value)
            {
                spawnedEgg = SpawnCreatureAtRandomPos(4);
            }
            else
            {
                spawnedEgg = SpawnCreatureAtRandomPos(_dataManager.researchModel.epic.value);
            }

            // The spawned-eggs counter records the level of the egg that actually came out.
            _dataManager.uiEggsSpawnedModel.IncreaseEggsSpawnedCounter(spawnedEgg.creatureLevel);

            // The early return keeps the second rule below from also spawning an egg on this call.
            return;
        }

        // Below the smartEggs threshold, an egg comes only when eggTime has gone past the base
        // interval.
        if (eggTime > SPAWN_TIME_BASE)
        {
            // The sum is 3 plus the floors of the four levels. With eggLevel1 to eggLevel3 at 1
            // and eggLevel4 at 0, it is 6: draw 0 gives the default level, 1 and 2 give level 2, 3
            // and 4 give level 3, and 5 gives level 4. With eggLevel4 at 2, draws 6 and 7 give the
            // epic level.
            int sumEggSpawnChance = 3 + Mathf.FloorToInt((float)_dataManager.researchModel.eggLevel1.value)
                + Mathf.FloorToInt((float)_dataManager.researchModel.eggLevel2.value)
                + Mathf.FloorToInt((float)_dataManager.researchModel.eggLevel3.value)
                + Mathf.FloorToInt((float)_dataManager.researchModel.eggLevel4.value);

            int chance = UnityEngine.Random.Range(0, sumEggSpawnChance);

            if (chance < 1)
            {
                SpawnCreatureAtRandomPos(defaultEvoLevel);
            }
            else if (chance < 2 + Mathf.FloorToInt((float)_dataManager.researchModel.eggLevel1.value))
            {
                SpawnCreatureAtRandomPos(2);
            }
            else if (chance >= 2 + Mathf.FloorToInt((float)_dataManager.researchModel.eggLevel1.value) &&
                     chance < 3 + Mathf.FloorToInt((float)_dataManager.researchModel.eggLevel1.value) +
                     Mathf.FloorToInt((float)_dataManager.researchModel.eggLevel2.value))
            {
                SpawnCreatureAtRandomPos(3);
            }
            else if (chance >= 3 + Mathf.FloorToInt((float)_dataManager.researchModel.eggLevel1.value) +
                     Mathf.FloorToInt((float)_dataManager.researchModel.eggLevel2.value) &&
                     chance < 3 + Mathf.FloorToInt((float)_dataManager.researchModel.eggLevel1.value) +
                     Mathf.FloorToInt((float)_dataManager.researchModel.eggLevel2.value) +
                     Mathf.FloorToInt((float)_dataManager.researchModel.eggLevel3.value))
            {
                SpawnCreatureAtRandomPos(4);
            }
            else
            {
                SpawnCreatureAtRandomPos(_dataManager.researchModel.epic.value);
            }
        }
    }

    /// <summary>
    /// Refreshes what the time away may have changed: the gem bar, the level icons and the skies.
    /// </summary>
    void RefreshAfterSleep()
    {
        EnvironmentRefresh();

        _uiIngame.UpdateLvlIcons();
        // Below research levelEgg 3, the eggs from the exchange and from the zoo stay hidden.
        if (_dataManager.researchModel.levelEgg.value < 3)
        {
            _uiIngame.eggFromExchange.SetActive(false);
            _uiIngame.eggFromZoo.SetActive(false);
        }

        UnlockSky();
    }

    void CheckPiggy()
    {
        // Both flags are read from world 0, science branch, struct 2.
        bool pigistry_is_not_recovered = _dataManager.worldModel.getWorldStruct(0, BranchType.science, 2).isCosmicBlowUp
                                         || _dataManager.worldModel.getWorldStruct(0, BranchType.science, 2).isCollapsedRecently;
        // An offer is chosen only when hidden information is researched, that world struct is
        // blown up or recently collapsed, and some skips are counted. In every other case the skip
        // count goes back to 0.
        if (_dataManager.researchModel.hiddenInformation.value > 0 && pigistry_is_not_recovered && _dataManager.playerModel.skipOffers > 0)
        {
            // OffersSequence maps the skip count to an offer kind. Any kind the switch does not
            // list shows nothing.
            var skipOffersOrder = OffersSequence.GetValue(_dataManager.playerModel.skipOffers);

            switch (skipOffersOrder)
            {
                case Offer.Skip:
                    OfferWindow.ShowNextOffer();
                    break;
                case Offer.Creature:
                    OfferWindow.ShowSpecialDealOffer();
                    break;
                case Offer.HackShuttle:
                case Offer.Shuttle:
                    var shuttleModel = _shuttlePollService.GetSurvival30Model();
                    var isIntermediateShuttleProposition = _shuttlePollService.IsIntermediateModel(shuttleModel);
                    OfferWindow.ShowShuttleOffer(isIntermediateShuttleProposition);
                    break;
            }
        }
        else
        {
            // The skip count is reset, so the offer sequence starts over the next time the
            // conditions hold.
            _dataManager.playerModel.skipOffers = 0;
        }
    }

    /// <summary>
    /// The creatures saved on the current world's field come back to it.
    /// </summary>
    void InhabitateWorld()
    {
        // A world without a saved array starts empty. Only level and id were saved, so each
        // creature comes back at a fresh random position.
        foreach (CreatureStruct creature in _dataManager.worldData[currentWorld].creaturesArray ?? new CreatureStruct[0])
            SpawnCreatureAtRandomPos(creature.level, creature.id);
    }

    /// <summary>
    /// The field's creatures are kept in the current world's save, so the next start finds them.
    /// </summary>
    void SaveField()
    {
        // Every entry in Creatures must carry a CreatureMover. Positions are not stored, only
        // level and id.
        _dataManager.worldData[currentWorld].creaturesArray = Creatures
            .Select(creature => creature.GetComponent<CreatureMover>())
            .Select(mover => new CreatureStruct { level = mover.creatureLevel, id = mover.creatureId })
            .ToArray();
        // creaturesNum is written next to the array, so the two stay equal.
        _dataManager.worldData[currentWorld].creaturesNum = Creatures.Count;
    }

    void FixedUpdate()
    {
        // The drag position is applied in the physics step, so the dragged creature moves in step
        // with the physics.
        if (isDraggingCreature)
            if (creatureDragging != null)
                creatureDragging.transform.position = creatureDragging.transform.GetDragPos();
    }

    /// <summary>
    /// The message bus and the autosave timer tick first, every frame. The egg timer runs only in
    /// main mode, with income above zero, fewer than MAX_CREATURES on the field, and the developer
    /// panel closed.
    /// </summary>
    void Update()
    {
        // The managers tick on every frame, in zoo mode too. Only the egg timer below is limited
        // to certain conditions.
        GrandManager.tick(Time.deltaTime);
        autosaveManager.tick(Time.deltaTime);
        BoosterManager.Tick(Time.deltaTime);
        // timePlayed is the figure that OfferRemoteSave compares when it decides whether to offer
        // a remote save.
        _dataManager.timePlayed += Time.deltaTime;

        // The egg timer stands still while income is zero, while the field is full at
        // MAX_CREATURES, in zoo mode, or while the developer panel is open.
        if (_dataManager.playerModel.mCPS > 0 && getCountCreatures() < MAX_CREATURES && currentGameMode == GameMode.normal && UIEnvironment.instance.developerPanel.gameObject.activeSelf == false)
        {
            eggTime += Time.deltaTime;

            // For example, with a base of 10, income 2 and boost 1, the interval is 5 s, and at
            // eggTime 5.03 this value becomes -0.03.
            float timeToSpawn = SPAWN_TIME_BASE / (_dataManager.playerModel.mCPS * CPSBoost) - eggTime;

            // Only one egg hatches per frame, however much the time has overshot.
            if (timeToSpawn <= 0)
            {
                SpawnCreatureAtRandomPos(CalcSpawnLevel());
                this.trigger(MailEnum.HATCH_CREATURES);
                // The overshoot carries over, so in the example the next egg starts at 0.03 s.
                eggTime = -timeToSpawn;
            }

            // The old timeToSpawn is still read here, so with any boost other than 1 the carried
            // overshoot is dropped right after a hatch.
            if (!Mathf.Approximately(CPSBoost, 1f) && timeToSpawn < 0)
            {
                eggTime = 0;
            }
        }
    }

    public void SpawnEgg()
    {
        // Each tap counts as an egg click, spawns the default level, and records that level as
        // taught.
        _dataManager.questData.eggsClicked++;
        SpawnCreatureAtRandomPos(defaultEvoLevel);
        this.trigger(MailEnum.HATCH_CREATURES);
        _dataManager.playerModel.teachedLevel = defaultEvoLevel;
        // The tutorial step is incremented, which moves to the enum value that comes next. From
        // clickEgg or clickSecondEgg it moves one step along.
        if (_dataManager.tutorialStep == TutorialStep.clickEgg || _dataManager.tutorialStep == TutorialStep.clickSecondEgg) _dataManager.tutorialStep++;
    }

    public void OnMergerPressed()
    {
        // The merger is offered only while the shuttle's magnetBuildCounter is exactly 0.
        if (_dataManager.shuttle.magnetBuildCounter == 0)
        {
            StartMerger();
            AudioController.PlaySfx(AudioController.SFX.weld.ToString());
        }
    }

    public void StartMerger()
    {
        // Null checks: StartMerger can be called before the save or the shuttle model exists.
        if (_dataManager != null && _dataManager.shuttle != null)
        {
            // Once more only after the merger's run of MERGER_COOLDOWN seconds has ended.
            if (_dataManager.shuttle.magnetBuildCounter <= 0 && !mergerController.gameObject.activeSelf)
            {
                StartCoroutine(PopEggs());
                mergerController.Run(MERGER_COOLDOWN);
            }
        }
    }

    /// <summary>
    /// Spawns 15 eggs of the default level raised by the merger level, 0.1 s apart (about 1.5 s in
    /// all). The sound plays on i = 0, 3, 6, 9 and 12, which is five times.
    /// </summary>
    IEnumerator PopEggs()
    {
        for (int i = 0; i < 15; i++)
        {
            // For example, a default level of 1 with merger level 2 drops level 3 eggs.
            SpawnCreatureAtRandomPos(defaultEvoLevel + mergerController.mergerLevel);
            this.trigger(MailEnum.HATCH_CREATURES);

            if (i % 3 == 0) // to not spam a sound every 0.1f
                AudioController.PlaySfx(AudioController.SFX.melt.ToString());

            yield return new WaitForSeconds(.1f);
        }
    }

    public void upgradeCreatureFirstLevel(CreatureMover baseCreature)
    {
        // Bookkeeping shared by every merge path: it counts a click on the fader and updates the
        // quest, the counters and the UI.
        backgroundFaderBehavior.AddClickCount();

        // The first merge ever sets this flag, so the merger-ready animation trigger fires only
        // once for each save.
        if (_dataManager.playerModel.firstCreatureMerge == 0)
        {
            _dataManager.playerModel.firstCreatureMerge = 1;
            _uiIngame.eggUI.isReadyMerger.SetTrigger("Start");
        }

        if (questManager.isQuestSet == true)
        {
            G._questModel.OnMergerEvent();
        }

        // The merge counter is indexed by the level the passed creature has at the moment of the
        // call.
        _dataManager.uiEggsSpawnedModel.IncreaseEggsMergedCounter(baseCreature.creatureLevel);

        _uiIngame.SetLvlIcons();

        _uiIngame.MergeAniStart();

        _labController.ShowFirstClickAura(false);
    }

    /// <summary>
    /// The same weighted draw as the first rule in PopulateEggsAfterSleep, followed by a chance of
    /// one extra level.
    /// </summary>
    public int CalcSpawnLevel()
    {
        var _researchModel = _dataManager.researchModel;

        int sumEggSpawnChance =
            (int)_researchModel.eggLevel1.value
            + (int)_researchModel.eggLevel2.value
            + (int)_researchModel.eggLevel3.value
            + (int)_researchModel.goo.value;

        // For example, weights of 6, 3, 1 and 0 give a sum of 10, and a draw of 7 falls between 6
        // and 9, so level 2. With a rarityBoost of 0.25, a quarter of such draws become level 3.
        int chance = UnityEngine.Random.Range(0, sumEggSpawnChance);
        // Draws beyond the four summed weights fall through to the epic research value.
        int chanceLevel =
            chance < _researchModel.eggLevel1.value ? 1 :
            chance < _researchModel.eggLevel1.value + _researchModel.eggLevel2.value ? 2 :
            chance < _researchModel.eggLevel1.value + _researchModel.eggLevel2.value + _researchModel.eggLevel3.value ? 3 :
            chance < _researchModel.eggLevel1.value + _researchModel.eggLevel2.value + _researchModel.eggLevel3.value + _researchModel.goo.value ? 4 :
            _researchModel.epic.value;
        // The egg quality upgrade's chance of one level more.
        return UnityEngine.Random.value < EvolutionController.instance.EvolutionPerkController.eggQualityPerk.rarityBoost ? chanceLevel + 1 : chanceLevel;
    }

    bool TryMergeCreatures()
    {
        // No automatic merge takes place while the tutorial object is active.
        if (_tutorial != null && _tutorial.gameObject.activeInHierarchy == true)
            return false;

        // The filter runs lazily, so each MoveNext below reads the creature's level and type at
        // the moment it is reached. The using block disposes the enumerator.
        using (var baseCreatures = Creatures.Where(c =>
        {
            var cMover = c.GetComponent<CreatureMover>();

            return cMover.creatureLevel < defaultEvoLevel && CheckFuseNoDistance(cMover);
        }).GetEnumerator())
        {
            // A shuttle still being built, with magnetBuildCounter other than 0, blocks the merge,
            // and so does having no candidate.
            if (_dataManager.shuttle.magnetBuildCounter != 0 || !baseCreatures.MoveNext())
            {
                return false;
            }

            var mover1 = baseCreatures.Current.GetComponent<CreatureMover>();

            // A single candidate only fades out with a fusion particle, and it still gets the
            // merge bookkeeping.
            if (!baseCreatures.MoveNext())
            {
                ui_FieldFadeIcon.Instance.StopAndResetTimer();
                StartParticleFusion(mover1.transform.position);

                mover1.FadeOut();
                upgradeCreatureFirstLevel(mover1);

                return true;
            }

            var mover2 = baseCreatures.Current.GetComponent<CreatureMover>();

            // With three or more candidates, the first fades and is upgraded, the second fades,
            // and the third fades toward the first one's position.
            if (baseCreatures.MoveNext())
            {
                ui_FieldFadeIcon.Instance.StopAndResetTimer();
                StartParticleFusion(mover1.transform.position);

                var mover3 = baseCreatures.Current.GetComponent<CreatureMover>();

                mover1.FadeOut();
                mover1.LevelUpgrade();

                mover2.FadeOut();

                mover3.FadeTo(mover1.transform.position);
                return true;
            }

            // With exactly two candidates, the new creature is one level below the first
            // candidate. For example, two creatures at level 0 give level -1.
            int finalLevel = mover1.creatureLevel - 1;

            if (questManager.lastCreatureMaxLevel < finalLevel)
                questManager.lastCreatureMaxLevel = finalLevel;

            // The quest task is completed only when the quest is set, not syncing, and the current
            // quest's type is upgradeCreature.
            if (G._questModel.IsSync == false && questManager.isQuestSet
                && questManager.finalQuestsToTypeContainer.items[questManager.questContainer.currentIndex].type == "upgradeCreature")
            {
                questManager.CompleteTaskUpgrade(finalLevel);
            }

            // A particle plays at every creature on the field, not only at the two candidates.
            StartParticleMerges(Creatures.Select(creature => creature.transform.position));

            mover1.FadeOut();
            // For the listed levels, and only when the first creature is not hidden, its own
            // level, finalLevel + 1, is sent.
            if (finalLevel == 4 || finalLevel == 5 || finalLevel == 12 || finalLevel == 18 || finalLevel == 24)
            {
                if(mover1.isHidden == false)
                {
                    G._playClash?.SendSpecialCreature(mover1.creatureLevel);
                }
            }

            // The new creature is placed where the first candidate stood, and it is always a
            // science creature.
            SpawnCreatureAtPosition(finalLevel, mover1.transform.position);

            // Both candidates get the merge bookkeeping, so the counters go up twice.
            upgradeCreatureFirstLevel(mover1);
            upgradeCreatureFirstLevel(mover2);

            return true;
        }
    }

    /// <summary>
    /// Only BaseEvo creatures can fuse. Until spottedOnce is researched, every level qualifies.
    /// After that, only levels below the threshold qualify, so with a threshold of 23, level 22
    /// passes and level 23 does not.
    /// </summary>
    bool CheckFuseNoDistance(CreatureMover cMover)
        => cMover.MobType == MobType.BaseEvo && (_dataManager.researchModel.spottedOnce.value == 0 || cMover.creatureLevel < ascendThresholdModel.value);

    /// <summary>
    /// Gets a 2d array of prefabs obtained from a given world on given branch.
    /// </summary>
    /// <param name="inEvoWorld"> The ID of the world to get prefabs from.</param>
    /// <param name="inBranchType">The type of the branch to retrieve prefabs from.</param>
    /// <returns>The 2d array of the world.</returns>
    public GameObject[,] getCreaturesArrayOfWorld(int inEvoWorld, BranchType inBranchType = BranchType.science)
    {
        // The world struct supplies six evo levels and six skin numbers, and only the columns that
        // each one fills read it.
        var worldStruct = _dataManager.worldModel.getWorldStruct(inEvoWorld, inBranchType);

        // Columns 0 to 3 take the level prefab for the struct's evo level, and columns 4 and 5
        // take the skin prefab for its skin number. Any number beyond a prefab array's length
        // throws.
        int[] levels =
        {
            worldStruct.getEvoLevel(0),
            worldStruct.getEvoLevel(1),
            worldStruct.getEvoLevel(2),
            worldStruct.getEvoLevel(3),
            worldStruct.getEvoLevel(4),
            worldStruct.getEvoLevel(5)
        };

        int[] skins =
        {
            worldStruct.getEvoSkin(0),
            worldStruct.getEvoSkin(1),
            worldStruct.getEvoSkin(2),
            worldStruct.getEvoSkin(3),
            worldStruct.getEvoSkin(4),
            worldStruct.getEvoSkin(5)
        };

        // The same size as the arrays FillInitialData allocates: a row per branch (refreshMobSkin
        // also reads row 3).
        GameObject[,] prefabs = new GameObject[7, 6];
        // Every call builds a new grid, so the callers inside loops rebuild it on each pass.
        prefabs[getArrayIndexOf(BranchType.science), 0] = creaturesPrefab[levels[0]];
        prefabs[getArrayIndexOf(BranchType.science), 1] = creaturesPrefab[levels[1]];
        prefabs[getArrayIndexOf(BranchType.science), 2] = creaturesPrefab[levels[2]];
        prefabs[getArrayIndexOf(BranchType.science), 3] = creaturesPrefab[levels[3]];
        prefabs[getArrayIndexOf(BranchType.science), 4] = creaturesPrefab_Skin[skins[4]];
        prefabs[getArrayIndexOf(BranchType.science), 5] = creaturesPrefab_Skin[skins[5]];

        prefabs[getArrayIndexOf(BranchType.culture), 0] = creaturesPrefabCulture[levels[0]];
        prefabs[getArrayIndexOf(BranchType.culture), 1] = creaturesPrefabCulture[levels[1]];
        prefabs[getArrayIndexOf(BranchType.culture), 2] = creaturesPrefabCulture[levels[2]];
        prefabs[getArrayIndexOf(BranchType.culture), 3] = creaturesPrefabCulture[levels[3]];
        prefabs[getArrayIndexOf(BranchType.culture), 4] = creaturesPrefabCulture_Skin[skins[4]];
        prefabs[getArrayIndexOf(BranchType.culture), 5] = creaturesPrefabCulture_Skin[skins[5]];

        prefabs[getArrayIndexOf(BranchType.war), 0] = creaturesPrefabWar[levels[0]];
        prefabs[getArrayIndexOf(BranchType.war), 1] = creaturesPrefabWar[levels[1]];
        prefabs[getArrayIndexOf(BranchType.war), 2] = creaturesPrefabWar[levels[2]];
        prefabs[getArrayIndexOf(BranchType.war), 3] = creaturesPrefabWar[levels[3]];
        prefabs[getArrayIndexOf(BranchType.war), 4] = creaturesPrefabWar_Skin[skins[4]];
        prefabs[getArrayIndexOf(BranchType.war), 5] = creaturesPrefabWar_Skin[skins[5]];

        return prefabs;
    }

    /// <summary>
    /// Gets an array of world structs from given evoWorld.
    /// </summary>
    /// <param name="inEvoWorld"> The ID of the world to get structs from.</param>
    /// <param name="inBranchType">The type of the branch to retrieve structs from.</param>
    /// <returns> The array of world structs.</returns>
    public WorldStruct[] getWorldStruct(int inEvoWorld, BranchType inBranchType = BranchType.science)
        => _dataManager.worldModel.getWorldStruct(inEvoWorld);

    // Merge mechanic
    public void CheckFuse(GameObject creature)
    {
        // The creature just dropped is the centre of the merge, and every other creature is
        // compared with it.
        CreatureMover cMover = creature.GetComponent<CreatureMover>();

        if (CheckFuseNoDistance(cMover))
        {
            // A copy is taken because the movers change the field while they fade.
            GameObject[] creatureObjects = Creatures.ToArray();
            List<GameObject> creaturesToFuse = new List<GameObject>();
            for (int j = 0; j < creatureObjects.Length; j++)
            {
                var creature2 = creatureObjects[j].GetComponent<CreatureMover>();

                if (creature2.MobType != MobType.BaseEvo || creatureObjects[j] == creature)
                    continue;
                
                // The value 23 turns this filter off. With any other threshold, creatures at or above
                // it are skipped, as the dropped creature is below it (CheckFuseNoDistance).
                if (ascendThresholdModel.value != 23 && creature2.creatureLevel >= ascendThresholdModel.value)
                {
                    continue;
                }
    
                {
                    // Only other BaseEvo creatures at exactly the dropped creature's level are
                    // collected.
                    if (creature2.creatureLevel == cMover.creatureLevel)
                    {
                        creaturesToFuse.Add(creatureObjects[j]);
                    }
                }
            }

            // A fuse needs the dropped creature and two more of its level. The first two are
            // pulled to the dropped creature's position, and the dropped creature is then
            // upgraded.
            if (creaturesToFuse.Count < 2)
            {
                return;
            }
            // The counter stops the pull after the second match. For example, with four matches,
            // two fade toward the dropped creature and two stay on the field.
            int v = 0;
            foreach(GameObject g in creaturesToFuse)
            {
                v++;
                g.GetComponent<CreatureMover>().FadeTo(creature.transform.position.x, creature.transform.position.y);
                if(v >= 2)
                {
                    break;
                }
            }

            // The upgrade happens before the bookkeeping, so the counters and NewCreature see the
            // new level.
            cMover.LevelUpgrade();
            upgradeCreatureFirstLevel(cMover);
            AddToGemVault(creature.transform.position);
            // The trophy array is created on the first merge with one entry per world, and then
            // the current world's entry goes up by one.
            _dataManager.questData.evosMerged++;
            (_dataManager.trophyData.evosMerged ??= new float[CONST.WORLDS_NUMBER])[currentWorld]++;
            // NewCreature can raise the highest level reached and announce a level that has never
            // been merged before.
            NewCreature(cMover.creatureLevel);
            // The tutorial step moves on after its required merge.
            if (_dataManager.tutorialStep == TutorialStep.mergeCreature) _dataManager.tutorialStep++;
        }
    }

    #region Shuttle

    public void ActivateShuttle()
    {
        // The countdown coroutine lowers questManager.shuttleFlyRemainingTime on each frame until
        // it reaches 0.
        StartCoroutine(ShuttleTimeCoroutine());

        ShuttlesController.OnSurvival30Start(_dataManager);
        
        var model = _dataManager.shuttle;
        // Analytics receive whether the shuttle is intact, together with its destroyed count.
        AnalyticsHelper.ShuttleStarted(model.isShuttleDestroyed == false, model.destroyedShuttleNumber);
    }

    public ShuttlesController shuttleController;

    /// <summary>
    /// The save, as the shuttle window reads it.
    /// </summary>
    public PersistentData model => _dataManager;

    private bool warpAdWatched;

    /// <summary>
    /// The shuttle's warp for a video: the video is asked for, and once it has played to its end
    /// the window's ad warp is pressed again and finds it watched.
    /// </summary>
    public bool UseAdForWarp()
    {
        // The flag is used up on the next call, so one finished video pays for exactly one warp.
        if (warpAdWatched)
        {
            warpAdWatched = false;
            return true;
        }
        // The first call only asks for the video and returns false.
        AdManager.instance.ShowRewardedVideo(AdExtra.SHUTTLE_WARP, state =>
        {
            // Any state other than Done leaves the flag false, so no warp is granted.
            warpAdWatched = state == AdState.Done;
            if (warpAdWatched)
                FindObjectOfType<UIShuttle>(true).OnWarpAdPressed();
        });
        return false;
    }

    #endregion

    #region Creatures

    /// <summary>
    /// Passes the GameObject's CreatureMover to the overload further down.
    /// </summary>
    void removeCreature(GameObject inCreature)
        => removeCreature(inCreature.GetComponent<CreatureMover>());
    
    /// <summary>
    /// A merge puts the bonus of the vault's level (the purchase level) in the gem vault, up to
    /// that level's capacity.
    /// </summary>
    void AddToGemVault(Vector2 creaturePos)
    {
        // The vault level comes from purchaseLevel, and the bonus is stored back in the player
        // model for the UI.
        int level = _dataManager.purchaseLevel;
        G._playerModel.gemVaultBonus = GemVaultBonus(level);
        G._playerModel.gemVaultStock += G._playerModel.gemVaultBonus;
        // For example, with a capacity of 250, a stock of 245 and a bonus of 11, the stock becomes
        // 256 and is then cut to 250.
        G._playerModel.gemVaultStock = Mathf.Min(G._playerModel.gemVaultStock, GemVaultCapacity(level));
        // The counts 0, 0 and 1 make the floating text read "+1".
        AddGemsVFX(0, 0, 1, creaturePos);
    }    

    /// <summary>
    /// A merged level above the highest is the new highest (the level icons follow); a level merged
    /// for the first time is kept in the save's creaturesUnlocked and announced.
    /// </summary>
    void NewCreature(int creatureLevel)
    {
        // Only a level above the current maximum raises it. evoMaxLevelAllTime keeps the highest
        // level ever reached, across resets.
        if (creatureLevel > _dataManager.evoMaxLevel)
        {
            _dataManager.evoMaxLevel = creatureLevel;
            _dataManager.evoMaxLevelAllTime = Mathf.Max(_dataManager.evoMaxLevelAllTime, creatureLevel);
            _uiIngame.UpdateLvlIcons();
            this.trigger(MailEnum.RANK_UP, false);
        }
        // A missing unlock array is rebuilt by initNexSave with 50 entries, so levels must stay
        // below 50.
        if (_dataManager.creaturesUnlocked == null)
            initNexSave();
        // A level that has been unlocked before is not announced again.
        if (_dataManager.creaturesUnlocked[creatureLevel])
            return;
        // The chained assignment marks the level as unlocked and raises the save-wide new-creature
        // flag in one step.
        _dataManager.creaturesUnlocked[creatureLevel] = _dataManager.newCreatureUnlocked = true;
        UIEnvironment.instance.newEvo.SetImage(creatureLevel);
        UIEnvironment.instance.newEvo.Show();
    }

    /// <summary>
    /// The gems a merge puts in the vault, and the most it holds, at a vault level.
    /// </summary>
    public int GemVaultBonus(int inLevel) => GEM_VAULT_BONUS_START + inLevel * GEM_VAULT_BONUS_ADD;

    public int GemVaultCapacity(int inLevel) => GEM_VAULT_CAP_START + inLevel * GEM_VAULT_CAP_ADD;

    public void DebugSpawn(int creatureLevel)
    {
        // The x position is random across the whole width of spawnBounds, and y is the fixed
        // spawnPosition height.
        SpawnCreature(creatureLevel, new Vector2(UnityEngine.Random.Range(spawnBounds.bounds.min.x, spawnBounds.bounds.max.x), spawnPosition.y));
    }

    /// <summary>
    /// A ghost of the event (the New Year's own, else the Halloween one) flies across the field of
    /// the current world.
    /// </summary>
    public void spawnGhost(string nameEvent)
    {
        // The New Year prefabs are used only when the name equals HAPPY_NEW_YEAR, and the ghost
        // prefabs for every other name.
        GameObject[] prefabs = nameEvent == EventManager.HAPPY_NEW_YEAR ? happyNYPrefab : ghostPrefab;
        // The world index is clamped, so world 5 with three prefabs uses prefab 2.
        GhostMover ghost = Instantiate(prefabs[Mathf.Clamp(currentWorld, 0, prefabs.Length - 1)], spawnBounds.bounds.center, Quaternion.identity).GetComponent<GhostMover>();
        ghost.worldBounds = spawnBounds;
        ghost.indexWorld = currentWorld;
        // Half of the ghosts fly in reverse.
        ghost.isReversed = UnityEngine.Random.value < 0.5f;
    }

    /// <summary>
    /// x is the centre half of the time, and otherwise lies between the centre and a quarter of the
    /// width to its right. y is half a height above the top. For example, a centre of 0, extents of
    /// (4, 3) and max.y 5 give x = 0 or 0 to 2, and y = 8.
    /// </summary>
    public CreatureMover SpawnCreatureAtRandomPos(int creatureLevel, int id = -1, BranchType branch = BranchType.science)
        => SpawnCreature(creatureLevel, new Vector2(
                spawnBounds.bounds.center.x + UnityEngine.Random.value*spawnBounds.bounds.extents.x/2 *(UnityEngine.Random.Range(0, 2) == 0 ? 0 : 1),
                spawnBounds.bounds.max.y + spawnBounds.bounds.extents.y
            ), id, branch);    

    #endregion

    #region Switch world

    void unlockedWorld(int inWorldUnlocked)
    {
        // The poll service checks the unlock condition for the world number it is given.
        // SwitchWorld passes worldID + 1.
        _worldPollService.CheckFirstUnlockedLevelCondition(inWorldUnlocked); 
    }

    /// <summary>
    /// A world opened for the first time is announced.
    /// </summary>
    [Mail(MailEnum.WORLD_UNLOCKED)]
    void NewEra(int inWorldUnlocked)
    {
        // The image index is one below the world number in the message.
        UIEnvironment.instance.newEra.ShowEraImage(inWorldUnlocked - 1);
        UIEnvironment.instance.newEra.Show();
    }

    public void refreshMobSkin(int inEvoLevel, BranchType inBranchType = BranchType.science)
    {
        // The loop runs for i = 1 and i = 4 only.
        for (int i = 1; i <= 4; i += 3)
        {
            // For i = 1 the level must be 10 or more, and for i = 4 it must be 16 or more.
            if (inEvoLevel >= 8 + i * 2)
            {
                // For i = 1, the column is (level + 7) % 6, minus 3 inside the brackets from level
                // 16 on. For example, level 12 gives column 1, and level 16 gives (16 + 7 - 3) % 6
                // = 2.
                GameObject tempMob = getCreaturesArrayOfWorld(currentWorld, inBranchType)[
                    i - 1, (inEvoLevel + 1 + (i != 4 ? 6 : 3) - (inEvoLevel >= 16 ? 3 : 0)) % 6];

                // The world struct index is level - 6, clamped to 0 to 2. Level 12 gives 2.
                int _index = Mathf.Clamp(inEvoLevel - 6, 0, getArrayIndexOf(BranchType.war));
                // The sprite comes from the skin currently selected in that world struct.
                tempMob.GetComponent<SpriteRenderer>().sprite = getWorldStruct(currentWorld, inBranchType)[_index].evoSkinsWorld[getWorldStruct(currentWorld, inBranchType)[_index].currentEvoSkinWorld].skinSprite;
                
                CreatureMover creatureMover = tempMob.GetComponent<CreatureMover>();
                // The prefab is linked to itself as mobSkinWorld, and reSkining later reads its
                // sprite from there.
                creatureMover.mobSkinWorld = tempMob;
            }
        }
    }

    #endregion

    #region Zoo's map

    public void RemoveZoo(ZooMover inZooMover1, ZooMover inZooMover2)
    {
        // The pair is removed only when both movers are BaseEvo. Otherwise nothing happens.
        if (inZooMover1.mobType == MobType.BaseEvo && inZooMover2.mobType == MobType.BaseEvo)
        {
            RemoveZoo(inZooMover1);
            RemoveZoo(inZooMover2);
        }
    }

    void RemoveZoo(ZooMover inZooMover)
    {
        // Only BaseEvo mobs give back their perk, and the zoo bonus text is updated when one does.
        if (inZooMover.mobType == MobType.BaseEvo)
        {
            _dataManager.zooModel.extractMob(inZooMover.zooMobPerkModel);
            // The label reads x followed by the percentage plus one, for example x26 at 25
            // percent.
            _uiIngame.currentbonus.text = $"x{getZooPrecent() + 1}";
        }

        // The list entry must go before calculationZoo, so the used space no longer counts this
        // mob.
        zooCreatures.Remove(inZooMover);
        calculationZoo();

        _dataManager.zooModel.RemoveCreatureModel(inZooMover.zooMobModel);

        Destroy(inZooMover.gameObject);
        AudioController.PlaySfx(AudioController.SFX.weld.ToString());
    }

    void calculationZoo()
    {
        _dataManager.zooModel.currentUsedSpace = 0;
        foreach (ZooMover zooMover in zooCreatures)
        {
            _dataManager.zooModel.currentUsedSpace += zooMover.zooMobModel.size;
        }
    }

    public ZooMover SpawnZoo(ZooCreatureModel inZooCreatureModel, bool isAddToDataManager = true)
    {
        // Two ways of placing a mob: if its size is 1x1, or RandomZooPointType rolls XXXL for the
        // size, it lands at a random spot around the zoo centre. Every other size goes to a fixed
        // offset from the small spawn area.
        if (RandomZooPointType.Get(inZooCreatureModel.size) == ZooCreatureSize.XXXL || inZooCreatureModel.size == ZooCreatureSize.S1x1)
        {
            ZooMover zooMover = Instantiate(zooPrefabs.GetPrefab(inZooCreatureModel.size), new Vector3(0f, 0f, 0f), Quaternion.identity).GetComponent<ZooMover>();

            // The point starts half the zoo size right of and below the active area's
            // spawnPosition.
            Vector2 _point = new Vector2(_dataManager.zooModel.activeArea.spawnPosition.x + _dataManager.zooModel.size / 2, _dataManager.zooModel.activeArea.spawnPosition.y - _dataManager.zooModel.size / 2);

            zooMover.zooMobModel = inZooCreatureModel;
            _dataManager.zooModel.currentUsedSpace += inZooCreatureModel.size;

            if (isAddToDataManager)
                _dataManager.zooModel.AddCreaturesModel(inZooCreatureModel);

            // A random offset on each axis, drawn from the mob's half-size, is added so that mobs
            // do not stack.
            _point += new Vector2(BigSignNum.Rnd(-inZooCreatureModel.size / 2), BigSignNum.Rnd(-inZooCreatureModel.size / 2));

            zooMover.transform.localPosition = _point;
            zooCreatures.Add(zooMover);

            AudioController.PlaySfx(AudioController.SFX.weld.ToString());

            return zooMover;
        }
        else
        {
            int _step = 0;

            // The offset grows with the size: 2x2 gives 1, 3x3 and 4x4 give 2, 5x5 gives 3, and
            // 6x6 gives 4.
            switch (inZooCreatureModel.size)
            {
                case ZooCreatureSize.S2x2:
                    _step = 1;
                    break;
                case ZooCreatureSize.M3x3:
                    _step = 2;
                    break;
                case ZooCreatureSize.L4x4:
                    _step = 2;
                    break;
                case ZooCreatureSize.XL5x5:
                    _step = 3;
                    break;
                case ZooCreatureSize.XXL6x6:
                    _step = 4;
                    break;
                // Any other size logs an error and keeps an offset of 0.
                default:
                    Debug.LogError("SPAWN MOBIL ERROR");
                    break;
            }

            ZooMover zooMover = Instantiate(zooPrefabs.GetPrefab(inZooCreatureModel.size), new Vector3(0f, 0f, 0f), Quaternion.identity).GetComponent<ZooMover>();

            // For example, a 5x5 mob with smallAreaSpawn at (2, 10) is placed at (5, 7).
            Vector2 _point = new Vector2(_dataManager.zooModel.activeArea.smallAreaSpawn.x + _step, _dataManager.zooModel.activeArea.smallAreaSpawn.y - _step);

            zooMover.zooMobModel = inZooCreatureModel;
            _dataManager.zooModel.currentUsedSpace += inZooCreatureModel.size;

            // The model is added to the save only on a fresh spawn. SwitchToZoo rebuilds from the
            // stored models with false, so they are not added twice.
            if (isAddToDataManager)
                _dataManager.zooModel.AddCreaturesModel(inZooCreatureModel);

            zooMover.transform.localPosition = _point;
            zooCreatures.Add(zooMover);

            AudioController.PlaySfx(AudioController.SFX.weld.ToString());

            return zooMover;
        }
    }

    // Set Zoo Mob position
    public void SetSort(GameObject inGameObject, int position)
    {
        // Sets the renderer's sortingOrder to the given value. A higher order draws in front.
        SpriteRenderer inSpriteRenderer = inGameObject.GetComponent<SpriteRenderer>();
        inSpriteRenderer.sortingOrder = position;
    }

    // Set Zoo Mob position
    public void Resorting()
    {
        // Sorting orders come from the active area's posY list and then its posX list. The x pass
        // runs second, so its value stands for any creature that both passes match.
        int _indexLayerZoo = 8;
        int posIndex = 0;

        // posY is sorted before every pass, and each pass gives the creatures below that threshold
        // the order Count - posIndex, overwriting what earlier passes gave.
        _dataManager.zooModel.activeArea.posY.Sort();
        while (_dataManager.zooModel.activeArea.posY.Count > posIndex)
        {
            _dataManager.zooModel.activeArea.posY.Sort();
            foreach (ZooMover zooCreature in zooCreatures)
            {
                if (zooCreature.gameObject.transform.localPosition.y < _dataManager.zooModel.activeArea.posY[posIndex])
                {
                    zooCreature.spriteRenderer.sortingOrder = _dataManager.zooModel.activeArea.posY.Count - posIndex;
                    continue;
                }
            }

            posIndex++;
        }

        posIndex = 0;
        _dataManager.zooModel.activeArea.posX.Sort();
        // The x pass works the same way on posX.
        while (_dataManager.zooModel.activeArea.posX.Count > posIndex)
        {
            _dataManager.zooModel.activeArea.posX.Sort();
            foreach (ZooMover zooCreature in zooCreatures)
            {
                if (zooCreature.gameObject.transform.localPosition.x < _dataManager.zooModel.activeArea.posX[posIndex])
                {
                    // The counter starts at 8 and drops by one for each match, across all
                    // thresholds.
                    zooCreature.spriteRenderer.sortingOrder = _indexLayerZoo--;
                    continue;
                }
            }

            posIndex++;
        }
    }

    // Add Zoo Mob
    public void zooPutEgg()
    {
        // The tutorial hears about the egg first, and the random mob is placed before the sorting
        // runs.
        if (_tutorial != null)
            _tutorial.checkZooComplete();
        SpawnZoo(_dataManager.zooModel.RandomMobGenerate());
        Resorting();
    }

    // Add Zoo Mob
    public void randomSpawnZoo()
    {
        // The token is an integer from 1 to 5, since the upper bound of Range is exclusive.
        int token = UnityEngine.Random.Range(1, 5 + 1);

        // Each token spawns a set mob type and copies that roll's title and message into the
        // shared popup. Token 3 spawns nothing, but the sound and the sorting still run.
        if (token == 1)
        {
            SpawnZoo(_dataManager.zooModel.RandomMobGenerate(BranchType.nothing, 19));
            UIEnvironment.instance.popup.titlePopup = UIEnvironment.instance.zooRolledBasketball.titlePopup;
            UIEnvironment.instance.popup.messagePopup = UIEnvironment.instance.zooRolledBasketball.messagePopup;
            UIEnvironment.instance.popup.gameObject.SetActive(true);
        }
        else if (token == 2)
        {
            SpawnZoo(_dataManager.zooModel.RandomMobGenerate(BranchType.nothing, 20));
            UIEnvironment.instance.popup.titlePopup = UIEnvironment.instance.zooRolledRock6e.titlePopup;
            UIEnvironment.instance.popup.messagePopup = UIEnvironment.instance.zooRolledRock6e.messagePopup;
            UIEnvironment.instance.popup.gameObject.SetActive(true);
        }
        else if (token == 4)
        {
            // The void mob needs science creatures in world 0 or hidden information. Without
            // either, token 4 spawns nothing.
            if (_dataManager.worldModel.hasCreatures(0, BranchType.science) || _dataManager.researchModel.hiddenInformation.value > 0)
            {
                SpawnZoo(_dataManager.zooModel.RandomMobGenerate(BranchType.nothing, 25));
                UIEnvironment.instance.popup.titlePopup = UIEnvironment.instance.zooRolledVoidMob.titlePopup;
                UIEnvironment.instance.popup.messagePopup = UIEnvironment.instance.zooRolledVoidMob.messagePopup;
                UIEnvironment.instance.popup.gameObject.SetActive(true);
            }
        }
        else if (token == 5)
        {
            // Token 5 places two mobs at once.
            SpawnZoo(_dataManager.zooModel.RandomMobGenerate(BranchType.nothing, 16));
            SpawnZoo(_dataManager.zooModel.RandomMobGenerate(BranchType.nothing, 24));
            UIEnvironment.instance.popup.titlePopup = UIEnvironment.instance.zooRolledDinoDino.titlePopup;
            UIEnvironment.instance.popup.messagePopup = UIEnvironment.instance.zooRolledDinoDino.messagePopup;
            UIEnvironment.instance.popup.gameObject.SetActive(true);
        }

        // The sound and the sorting run for every token.
        AudioController.PlaySfx(AudioController.SFX.weld.ToString());
        Resorting();
    }

    #endregion

    public void removeCreature(CreatureMover inCreatureMover)
    {
        // OnDestroy on the mover is called directly, before the object is destroyed.
        AudioController.PlaySfx(AudioController.SFX.eggEvoPop.ToString());
        inCreatureMover.OnDestroy();

        // The creature is taken off Creatures, so getCountCreatures no longer counts it and Update
        // can hatch again once the field is below MAX_CREATURES.
        if (Creatures.Contains(inCreatureMover.gameObject))
        {
            Creatures.Remove(inCreatureMover.gameObject);
        }

        Destroy(inCreatureMover.gameObject);
    }

    public CreatureMover getCreatureMover(BranchType inBranchType, int inEvoLevel, int inEvoWorld)
    {
        // Branch, level and world must all match. The first match on the field is used.
        GameObject creatureObject = Creatures.Where((creature) =>
        {
            var creatureMover = creature.GetComponent<CreatureMover>();
            return 
                creatureMover.creatureBranch == inBranchType 
                && creatureMover.creatureLevel == inEvoLevel 
                && creatureMover.creatureWorld == inEvoWorld;
        }).FirstOrDefault();
        // A missing creature gives null, which reSkining skips.
        return creatureObject ? creatureObject.GetComponent<CreatureMover>() : null;
    }

    public void removeAllCreaturesAndSpawnAllOnce(int inCountSkin = 0)
    {
        // The wall egg shows autospawn info, except while the quest conditions are still being set
        // up.
        if (!G._questModel.InitializingConditions)
            UIEnvironment.instance.wallEggUI.SetInfo(asAutospawn: true);
                    
        // The "Gradients" entry is rebuilt from scratch on every call.
        gradients.Clear();

        // essence-command is always present. Each of the others is added only when its research
        // value, or its flag, is set.
        var usedEssences = new HashSet<string>{ "essence-command" };

        if (G._researchModel.maximumStorageMultiplier.value > 1)
            usedEssences.Add("essence-storage");

        if (G._researchModel.ResourcefulPeople.value > 0)
            usedEssences.Add("essence-crediters");

        // The golden DNA essence also needs POPULATION_CURRENT among the resource flags.
        if(G._researchModel.goldenMagic.value > 0 && G._dataManager.playerModel.resourcesConclusion.Contains("POPULATION_CURRENT"))
            usedEssences.Add("essence-goldendna");

        if (G._researchModel.shadowPower.value > 0)
            usedEssences.Add("essence-ascender");

        if (G._researchModel.marketingCompany.value > 0)
            usedEssences.Add("essence-marketing");

        gradients.Add("Gradients", usedEssences);

        // A copy is iterated, because removeCreature takes each item out of Creatures during the
        // loop.
        foreach (GameObject item in Creatures.ToArray())
        {
            removeCreature(item);
        }
    }

    /// <param name="evoWorld">Evo world to spawn.</param>
    public void SpawnWorldWithCreatures(int evoWorld)
    {
        // One science creature is placed for each level from 1 up to levelEgg, each with a random
        // id from 1 to 99.
        for (int i = 0; i < _dataManager.researchModel.levelEgg.value; i++)
        {
            creaturesArray = getCreaturesArrayOfWorld(evoWorld);
            // The grid is rebuilt for the target world on each pass. SpawnCreature picks its
            // prefab from the branch array by level.
            CreatureMover _creatureMover = SpawnCreatureAtRandomPos(i + 1, UnityEngine.Random.Range(1, 100));

            _creatureMover.TransitionForEvo();

            // From world 1 on, each level also gets culture and war creatures from this world's
            // grid and from the one before it. For example, levelEgg 3 in world 2 gives 3 science
            // and 12 branch creatures.
            if (_dataManager.playerModel.evoWorld > 0)
            {
                for (int j = 0; j < 2; j++)
                {
                    // Each branch runs inside its own try, so a failure in culture or war is
                    // logged and the loop goes on.
                    try
                    {
                        creaturesArrayCulture = getCreaturesArrayOfWorld(_dataManager.playerModel.evoWorld - j, BranchType.culture);
                        CreatureMover _creatureMoverCulture = SpawnCreatureAtRandomPos(i + 1, UnityEngine.Random.Range(1, 100), BranchType.culture);

                        // Branch creatures are tagged with the current evo world, even when they
                        // came from the previous world's grid.
                        _creatureMoverCulture.creatureWorld = _dataManager.playerModel.evoWorld;

                        _creatureMoverCulture.TransitionForEvo();
                    }
                    catch (NullReferenceException)
                    {
                        UnityEngine.Debug.LogError("Crunch culture");
                    }
                    catch (Exception ex)
                    {
                        UnityEngine.Debug.LogError(ex.ToString());
                    }
                    
                    try
                    {
                        creaturesArrayWar = getCreaturesArrayOfWorld(_dataManager.playerModel.evoWorld - j, BranchType.war);
                        CreatureMover _creatureMoverWar = SpawnCreatureAtRandomPos(i + 1, UnityEngine.Random.Range(1, 100), BranchType.war);

                        _creatureMoverWar.creatureWorld = _dataManager.playerModel.evoWorld;

                        _creatureMoverWar.TransitionForEvo();
                    }
                    catch (NullReferenceException)
                    {
                        UnityEngine.Debug.LogError("Crunch war");
                    }
                    catch (Exception ex)
                    {
                        UnityEngine.Debug.LogError(ex.ToString());
                    }
                }
            }

            // The science creature is tagged with the world passed in, after the branch creatures
            // have been placed.
            _creatureMover.creatureWorld = evoWorld;

            // The drop animation starts once for each level.
            su_am.DropStart(true);
        }
    }

    public void DespawnCreature()
    {
        // Every pooled creature of the culture or war branch is found. Science creatures and
        // creatures of the nothing branch stay.
        var creaturesToFade = LeanPool.FindAll(
            _creatureMover => 
                _creatureMover.creatureBranch != BranchType.science 
                && _creatureMover.creatureBranch != BranchType.nothing
        );

        foreach (var creatureMover in creaturesToFade)
        {
            // A return is recorded for each creature before it fades.
            _returnService.CreateReturn(
                _creatureMover: creatureMover
            );

            AudioController.PlaySfx(AudioController.SFX.weld.ToString());

            // Each creature fades and is destroyed, with a sound for each one.
            creatureMover.FadeOutAndDestroy();
        }
    }

    void SpawnedFirstEvo()
    { }
    void SpawnedSecondEvo()
    { }
    void SpawnedThirdEvo()
    { }
    void SpawnedFourthEvo()
    { }
    void SpawnedFifthEvo()
    { }
    void SpawnedSixthEvo()
    { }
    void SpawnedTwelvthEvo()
    { }
    void Spawned18Evo()
    { }
    void Spawned24Evo()
    { }

    public void AddCoins(float cAdd)
    {
        // The tutorial is credited with the multiplied amount, cut to a whole number.
        if (_tutorial != null)
        {
            _tutorial.CoinAddEggCollection((int)(cAdd * _dataManager.researchModel.multpurposeTransmutation.value), true);

            // The tutorial starts on the first coin, but only while it is inactive, at last stage
            // 0, and has not seen a coin yet.
            if (_tutorial.isActiveAndEnabled == false && _tutorial.LastStageNumber == 0 && _tutorial.haveFirstCoin == 0)
            {
                _tutorial.haveMoney();
                _tutorial.haveFirstCoin += 1;
                _tutorial.gameObject.SetActive(true);
            }
        }

        // A save waiting at beforeClickShop moves to the next tutorial step.
        if (_dataManager.tutorialStep == TutorialStep.beforeClickShop) _dataManager.tutorialStep++;

        // Resource reserves
        double coinsMul = 1 + _dataManager.playerModel.gemBonus * 0.02d;
        // The gem bonus adds 2 percent per point, and the sum is rounded to cents. For example,
        // cAdd 10, transmutation 1.5 and gem bonus 10 give 10 × 1.5 × 1.2 = 18.00.
        _dataManager.Coins += (float)System.Math.Round(cAdd * _dataManager.researchModel.multpurposeTransmutation.value * coinsMul, 2);
        // Quest coinsEarned counts the raw amount, before any multiplier.
        _dataManager.questData.coinsEarned += cAdd;

        // Under the EGGS_EPIC_NEW flag, the multiplied but unrounded amount is also added up under
        // HIDDEN_EPICS_VALUE. The key is created on first use.
        if (G._playerModel.resourcesConclusion.Contains("EGGS_EPIC_NEW"))
        {
            if (_dataManager.playerModel.resourcesConclusionData.ContainsKey("HIDDEN_EPICS_VALUE"))
                _dataManager.playerModel.resourcesConclusionData["HIDDEN_EPICS_VALUE"] += cAdd * _dataManager.researchModel.multpurposeTransmutation.value * coinsMul;
            else
                _dataManager.playerModel.resourcesConclusionData.Add("HIDDEN_EPICS_VALUE", cAdd * _dataManager.researchModel.multpurposeTransmutation.value * coinsMul);
        }
    }

    public void AddCoinsNoMults(float cAdd)
    {
        // Resource reserves (adding for offline reward)
        double coinsMul = 1 + _dataManager.playerModel.gemBonus * 0.02d;

        // Only the gem bonus applies here. For example, 50 with gem bonus 5 gives 55.00. No
        // tutorial or quest counters change.
        _dataManager.Coins += (float)System.Math.Round(cAdd * coinsMul, 2);

        if (G._playerModel.resourcesConclusion.Contains("EGGS_EPIC_NEW"))
        {
            if (_dataManager.playerModel.resourcesConclusionData.ContainsKey("HIDDEN_EPICS_VALUE"))
                _dataManager.playerModel.resourcesConclusionData["HIDDEN_EPICS_VALUE"] += cAdd * coinsMul;
            else
                _dataManager.playerModel.resourcesConclusionData.Add("HIDDEN_EPICS_VALUE", cAdd * coinsMul);
        }
    }

    /// <summary>
    /// Purchase and share grants are routed to AddGemsPurchased. Migration, event, admin and earn
    /// grants change the balance only under a matching resources flag, and only when the result
    /// stays above zero. All other types add the gems, record history and play the flying-gem effect.
    /// </summary>
    public void AddGems(int gAdd, string type = "ADS", string type2 = null)
    {
        // COLLECT_GEM is sent for every grant, including the ones routed elsewhere and the ones
        // that end up not applied.
        this.trigger(MailEnum.COLLECT_GEM, gAdd);
        // Purchases and share bonuses go to AddGemsPurchased, which has its own rules and no
        // effect.
        if (type == "PURCHASE" || type == "SHARE_BONUS")
        {
            AddGemsPurchased(gAdd, type2);
            return;
        }

        if (type == "MIGRATION" || type == "SERVER_CHALLENGE_EVENT" || type == "ADMIN")
        {
            // The balance is read before the grant, so a negative gAdd can be checked first.
            int gemsAmount = G._dataManager.gems;

            var resourcesConclusion = G._playerModel.resourcesConclusion;
            if (resourcesConclusion.Contains("S_A_MIGRATION_GEMS")
                || resourcesConclusion.Contains("SERVER_CHALLENGE_EVENT_GEMS"))
            {
                // Under the challenge flag, the gems are registered with the challenge service
                // before the balance check. Otherwise migration mode is switched on.
                if (resourcesConclusion.Contains("SERVER_CHALLENGE_EVENT_GEMS"))
                    G._serverChallengeService.TryRegisterEarnedGems(gAdd);
                else
                    G._playerModel.migrationMiningMode = true;

                // The grant is applied only if the balance stays above zero. With 5 gems, a gAdd
                // of -5 is refused and -4 is applied.
                if (gemsAmount + gAdd > 0)
                {
                    if (resourcesConclusion.Contains("SERVER_CHALLENGE_EVENT_GEMS"))
                        G._playerModel.AddGemsDataHistory("SERVER_CHALLENGE_EVENT", gAdd, G._playerModel.serverTimestamp);
                    else
                        G._playerModel.AddGemsDataHistory(type, gAdd, G._playerModel.serverTimestamp);

                    G._dataManager.gems += gAdd;

                    G._serverChallengeService.NotifyGemsResourceValueChanged();

                    AnalyticsHelper.TrackGems(gAdd, G._dataManager.gems, type, type2);
                }
            }

            return;
        }

        if (type == "EARN")
        {
            int gemsAmount = G._dataManager.gems;

            var resourcesConclusion = G._playerModel.resourcesConclusion;
            if (resourcesConclusion.Contains("SAB_GEM_EARN_EVENT_GEMS")
                || resourcesConclusion.Contains("SERVER_CHALLENGE_EVENT_GEMS"))
            {
                if (resourcesConclusion.Contains("SERVER_CHALLENGE_EVENT_GEMS"))
                    G._serverChallengeService.TryRegisterEarnedGems(gAdd);
                else
                    G._playerModel.eventGemEarnMode = true;

                if (gemsAmount + gAdd > 0)
                {
                    if (resourcesConclusion.Contains("SERVER_CHALLENGE_EVENT_GEMS"))
                        G._playerModel.AddGemsDataHistory("SERVER_CHALLENGE_EVENT", gAdd, G._playerModel.serverTimestamp);
                    else
                        G._playerModel.AddGemsDataHistory(type, gAdd, G._playerModel.serverTimestamp);

                    G._dataManager.gems += gAdd;

                    G._serverChallengeService.NotifyGemsResourceValueChanged();

                    AnalyticsHelper.TrackGems(gAdd, G._dataManager.gems, type, type2);
                }
            }

            return;
        }

        // The default path, which covers ADS and every other type, always adds the gems and
        // records them in the history.
        G._dataManager.gems += gAdd;
        GameController.instance._dataManager.playerModel.AddGemsDataHistory(type, gAdd, G._playerModel.serverTimestamp);

        IFlyingGemsService _flyingGemsService = G.Get<IFlyingGemsService>(this);
        // The flying-gem count comes from the amount through the service's curve.
        int countOfFlying = _flyingGemsService.countOfCreatedFlying.EvaluateFlyingGems(gAdd);

        // Integer division: 25 flights with a divider of 10 spawn 2 spirits.
        var gemsCount = countOfFlying / _flyingGemsService.divider;

        for (int i = 0; i < gemsCount; i++)
        {
            _spirits.Spawn(Vector3.zero);
        }

        _flyingGemsService.PopulateGemFlights(_spirits.observedObjects);

        AddGemsVFX(countOfFlying, countOfFlying, 0); 
    }

    /// <summary>
    /// Keeping separately from AddGems.
    /// 
    /// Two reasons:
    /// - Not emits vfx
    /// - To hide gems resource for the first time
    /// </summary>
    public void AddGemsPurchased(int gAdd, string productName)
    {
        AnalyticsHelper.PurchaseSucceed(gAdd, productName);

        // && binds tighter than ||, so the grant is skipped when ufoShopAppearance is set, or when
        // the quest is not synced and the current quest ID is 13. The analytics call above still
        // runs.
        if (G._dataManager.playerModel.ufoShopAppearance
            || G._questModel.IsSync == false && questManager.questContainer.currentQuestID == 13)
            return;

        G._dataManager.playerModel.AddGemsDataHistory("PURCHASE", gAdd, G._playerModel.serverTimestamp);
        G._dataManager.gems += gAdd;

        // The purchased-gems state turns on only for the first-purchase product, and only while
        // cheaterPetState is 0.
        G._purchasedGems.IsActive = productName == G._firstPurchase.unlockPropositionProduct && G._playerModel.cheaterPetState == 0;
    }

    /// <summary>
    /// The price is taken only when the gems are there.
    /// </summary>
    public bool SpendGems(int inPrice)
    {
        if (!_dataManager.canGemsSpend(inPrice))
            return false;
        _dataManager.GemsSpend(inPrice, null, null);
        return true;
    }

    public void AddAlienDNA(float value)
    {
        // Alien DNA is granted only while income is above zero. Otherwise the call does nothing.
        if (GameController.instance._dataManager.playerModel.mCPS > 0)
        {
            _dataManager.playerModel.AddGoldenDNAHistory("ADS", value, _dataManager.playerModel.serverTimestamp);

            _dataManager.alienDNA += value;
            this.trigger(MailEnum.COLLECT_ALIEN_RESOURCE, value);

            // With a quest set, the panel is shown and then refreshed with the golden DNA
            // progress.
            if (questManager.isQuestSet)
                questManager.questContainer.currentQuestUIController.ShowPanelUI(() => 
                {
                    questManager.questContainer.currentQuestUIController.UpdatePanelUI(
                        questManager.questContainer.velocityGoldenDna,
                        PersistentData.Instance.questModel.goldenDNAReceived
                    );
                });
        }
    }

    public void SwitchWorld(int worldID)
    {
        // The world is stored in the save before any listener hears about the switch.
        _dataManager.playerModel.evoWorld = worldID;
        currentWorld = worldID;
        // The poll service checks the world number one above the world ID.
        unlockedWorld(worldID + 1);
        GlobalMsg.Instance.SendMessage("RefreshElements");
        this.trigger(MailEnum.SWITCH_LOCATION, worldID);

        // Animated images of the old world are destroyed.
        foreach (Drareria.AnimatedImage i in FindObjectsOfType<Drareria.AnimatedImage>())
        {
            Destroy(i.gameObject);
        }

        // The saved field of the new world is spawned here. The clear below then removes
        // everything in Creatures, so the field ends with what SpawnWorldWithCreatures places.
        InhabitateWorld();
        _uiIngame.UpdateLvlIcons();
        DespawnCreature();
        removeAllCreaturesAndSpawnAllOnce();

        // The new world is filled with one creature per egg level.
        SpawnWorldWithCreatures(worldID);
    }

    public void SwitchBranch(int branch)
    {
        // The int is cast straight to BranchType, so it must be a valid branch value.
        _dataManager.currentBranch = (BranchType)branch;
        InhabitateWorld();
        removeAllCreaturesAndSpawnAllOnce();

        SpawnWorldWithCreatures(GameController.instance._dataManager.playerModel.evoWorld);
    }

    /// <summary>
    /// The game pauses with the app. On pause, the save runs before the offline reward report. On
    /// quit the order is reversed.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
    {
        // The pause manager follows the app in both directions, and REOPEN_POPUPS is sent only
        // when the app resumes.
        GrandManager.PauseManager.setPause(pauseStatus);
        if (pauseStatus == false)
            this.trigger(MailEnum.REOPEN_POPUPS);
        // The field is saved before the file is written, so the creatures are stored with the
        // save.
        if (pauseStatus == true)
        {
            SaveField();
            PersistentData.Instance.Save();
            PersistentData.Instance.ReportOfflineReward();
        }
    }

    private void OnApplicationQuit()
    {
        // On quit, the offline reward is reported before the field and the save are written.
        PersistentData.Instance.ReportOfflineReward();
        SaveField();
        PersistentData.Instance.Save();
    }

    /*--------------------------------CHEAT----------------------------------*/

    public void CheatSomeMoney()
    {
        // The balance doubles plus one, so 100 becomes 201.
        _dataManager.Coins += _dataManager.Coins + 1;
    }

    public void CheatDaily()
    {
        // Moves the daily reward 50 days ahead.
        _dataManager.playerModel.dailyDay += 50;
    }

    public void CheatDisconnectFB()
    {
        // The NoPlayerYet flag is cleared before logging out.
        PlayerPrefs.SetFloat("NoPlayerYet", 0f);
        LogInManager.Instance.LogOut();
    }

    public void CheatPanelActivate()
    {
        if (UIEnvironment.instance.developerPanel.gameObject.activeSelf)
            UIEnvironment.instance.developerPanel.gameObject.SetActive(false);
        else
            UIEnvironment.instance.developerPanel.gameObject.SetActive(true);
    }
    
    public void CheatShuttleBuild()
    {
        // Each press lowers magnetBuildCounter by one and notes the new value in survivalSurprise,
        // then refreshes the build UI and the magnet resources.
        _dataManager.shuttle.magnetBuildCounter--;
        _dataManager.shuttle.survivalSurprise = $"{nameof(CheatShuttleBuild)}: {_dataManager.shuttle.magnetBuildCounter}";

        _uiIngame.setShuttleBuild(_dataManager.shuttle.magnetBuildCounter);
        _magnetResourceController.Setup();
    }

    public void CheatShuttleFuel()
    {
        UnityEngine.Debug.Log("MINUS FUEL");
        // Takes 0.1 from the shuttle's remaining fly time.
        questManager.shuttleFlyRemainingTime = questManager.shuttleFlyRemainingTime - 0.1f;
    }

    public void CheatAlienDNA()
    {
        Debug.Log("Cheat AlienDNA");
        _dataManager.alienDNA += 5000f;
    }

    public void CheatRateUs()
    {
        ShowRateUs();
    }

    public void showRateUs()
    {
        // Clearing showRateOnce lets ShowRateUs show again after its first showing, unless the
        // player has already rated.
        showRateOnce = false;
        ShowRateUs();
    }

    public void CheatOffers()
    {
        OfferWindow.ShowNextOffer2(OfferDays.DayOne, OfferDaysPortal.Day0);
    }

    public void CheatCheckMRGS()
    {
        // Logs every cached entry three ways: the key, TryGetValue, and the indexer.
        foreach (var pair in cachedAchievements3)
        {
            Debug.Log($"Save in cachedAchievements3: {pair.Key}");
            bool found = cachedAchievements3.TryGetValue(pair.Key, out bool result);
            Debug.Log($"TryGetValue result: {found}");
            Debug.Log($"result of TryGetValue: {result}");
            Debug.Log($"result of [{pair.Key}]: {cachedAchievements3[pair.Key]}");
        }
    }

    /*--------------------------------CHEAT----------------------------------*/

    public void reSkining(int inEvoLevel, BranchType inBranchType)
    {
        // Steps through the same column in each block of six levels, up to the world's last level.
        for (int evoLevelBase = inEvoLevel; evoLevelBase < Settings.LEVEL_FINISH_WORLD; evoLevelBase += 6)
        {
            // For example, inEvoLevel 2 with LEVEL_FINISH_WORLD 24 runs for 2, 8, 14 and 20, and
            // each of these reads column 2 of row 0.
            CreatureMover templateCreature = getCreaturesArrayOfWorld(currentWorld, inBranchType)[0, evoLevelBase % 6].GetComponent<CreatureMover>();
            // The field creature is looked up by branch, level (evoLevelBase % 6) and world.
            CreatureMover fieldCreatureMover = getCreatureMover(inBranchType, evoLevelBase % 6, currentWorld);
            // No creature of that level on the field: nothing to reskin.
            if (fieldCreatureMover == null) continue;
            // The sprite comes from the template's mobSkinWorld, which refreshMobSkin sets.
            fieldCreatureMover.gameObject.GetComponent<SpriteRenderer>().sprite = templateCreature.mobSkinWorld.GetComponent<SpriteRenderer>().sprite;
        }
    }

    /// <summary>
    /// The world starts over: one more reset counted, the field cleared and world 0 filled anew.
    /// </summary>
    public void ResetWorld()
    {
        // The reset count goes up before the field is cleared and world 0 is loaded.
        _dataManager.worldResets++;
        removeAllCreaturesAndSpawnAllOnce();
        SwitchWorld(0);
    }

    public void SoftReset()
    {
        // The world model goes back to its defaults, and world 0 science is unlocked again before
        // the reset.
        _dataManager.worldModel = _dataManager.GetDefaultWorld();
        _dataManager.worldModel.unlockWorld(0, BranchType.science, _dataManager.worldModel.getWorldStruct(0), 0);

        ResetWorld();
    }

    public void TestAppsflyer()
    {
        Debug.Log($"AppsFlyer :: {AppsFlyerSDK.AppsFlyer.getAppsFlyerId()}");
    }

    public void ShowShareWidget()
    {
        _shareWidgetController.ShowShareWidget();
    }

    public void ShowOfferwall()
    {
        FindObjectOfType<mobages.OfferwallController>().StartOfferwall("YOUR_OFFERWALL_ID");
    }

    public void SwitchToZoo()
    {
        // New Year mode blocks switching in either direction.
        if (G._playerModel.isNYMode) return;

        // The movers are rebuilt from the stored models, and false keeps SpawnZoo from adding
        // those models to the save again.
        zooCreatures.Clear();
        // ToArray gives a snapshot of the stored models, so the loop does not read the live list.
        foreach (ZooCreatureModel mob in _dataManager.zooModel.creatures.ToArray())
            SpawnZoo(mob, false);
        // SpawnZoo already added every size to the used space, so the sum is rebuilt from the
        // movers instead of being counted twice.
        calculationZoo();
        Resorting();
        UnityEngine.Camera.main.transform.position = new Vector3(0, 0, -10f);
        // The zoo is viewed from (0, 0) with orthographic size 3.2. The field uses 5.8.
        UnityEngine.Camera.main.orthographicSize = 3.2f;

        currentGameMode = GameMode.zoo;

        backgroundZoo.gameObject.SetActive(true);

        _uiIngame.EggEvoUI.SetActive(false);
        UIEnvironment.instance.contestMode.gameObject.SetActive(false);
        UIEnvironment.instance.contestLeaderboard.gameObject.SetActive(false);

        _labController.gameObject.SetActive(false);
        zooManager.ActivateZoo(true);

        // The field creatures stay alive, and only their sprites are hidden, so the field looks
        // the same on return.
        foreach (SpriteOrderContainer child in _creatures.observedObjects)
        {
            child.spriteOrderModel.obj.GetComponent<SpriteRenderer>().enabled = false;
        }

        UIEnvironment.instance.ClickerButton.SetActive(false);
        zooManager.ClickerButton.SetActive(true);

        UIEnvironment.instance.ZooButton.SetActive(false);
        UIEnvironment.instance.ZooChest.SetActive(false);
        UIEnvironment.instance.ZooCurrent.SetActive(true);
        UIEnvironment.instance.farmButton.SetActive(true);

        _wheelController.OnSwithToZooMap();

        // The pets button shows only once specialistAgency is researched.
        if (Evolution.Bean.G._dataManager.researchModel.specialistAgency.value == 0)
            UIEnvironment.instance.petsButtonZooMap.gameObject.SetActive(false);
        else
            UIEnvironment.instance.petsButtonZooMap.gameObject.SetActive(true);
    }

    public void SwitchFromZoo()
    {
        // New Year mode keeps the player on the current screen.
        if (G._playerModel.isNYMode) return;

        currentGameMode = GameMode.normal;

        // Every zoo mover is destroyed, and SwitchToZoo rebuilds them from the save next time.
        foreach (ZooMover zooM in zooCreatures)
        {
            Destroy(zooM.gameObject);
        }

        backgroundZoo.gameObject.SetActive(false);

        zooCreatures.Clear();
        UnityEngine.Camera.main.transform.position = new Vector3(0, 0, -10f);
        // The camera goes back to the field's size of 5.8.
        UnityEngine.Camera.main.orthographicSize = 5.8f;

        _uiIngame.EggEvoUI.SetActive(true);
        UIEnvironment.instance.contestMode.gameObject.SetActive(true);
        UIEnvironment.instance.contestLeaderboard.gameObject.SetActive(true);

        _labController.gameObject.SetActive(true);
        zooManager.ActivateZoo(false);

        foreach (SpriteOrderContainer child in _creatures.observedObjects)
        {
            child.spriteOrderModel.obj.GetComponent<SpriteRenderer>().enabled = true;
        }

        UIEnvironment.instance.ClickerButton.SetActive(true);
        zooManager.ClickerButton.SetActive(false);

        UIEnvironment.instance.ZooButton.SetActive(true);
        // The zoo chest shows only when the world chest can be opened.
        UIEnvironment.instance.ZooChest.SetActive(_dataManager.zooModel.worldChestCanBeOpened);
        UIEnvironment.instance.ZooCurrent.SetActive(false);
        UIEnvironment.instance.farmButton.SetActive(false);

        _wheelController.OnSwithOutOfZooMap();

        UIEnvironment.instance.petsButtonZooMap.gameObject.SetActive(false);
    }

    public void SwitchGameMode(GameMode gameMode)
    {
        // Asking for the current mode does nothing and sends no message.
        if (gameMode == currentGameMode) return;
        // The mode is saved first, so FillInitialData restores it on the next start.
        _dataManager.playerModel.currentGameMode = gameMode;

        // Normal leaves the zoo. Any other mode enters it.
        if (gameMode == GameMode.normal)
        {
            SwitchFromZoo();
        } 
        else 
        {
            SwitchToZoo();
        }

        // Listeners hear about the mode after the screen has switched. The pan hint runs last, if
        // one is set.
        this.trigger(MailEnum.SWITCH_GAMEMODE, gameMode);
        _tutorialPanZoo?.TryShowHint();
    }

    #region Parts of the main screen that the code reads

    public QuestManager questManager;
    public BackgroundFaderBehavior backgroundFaderBehavior;
    public EggDropAnimation su_am;
    public ObjectsPool _spirits;
    public ObjectsPool _creatures;
    public MagnetResourceController _magnetResourceController;
    public ShareWidgetController _shareWidgetController;
    public SpriteRenderer backgroundZoo;
    public WheelController _wheelController;
    public TutorialPanZoo _tutorialPanZoo;
    /// <summary>
    /// UnlockSky shows the skies up to the current world's index.
    /// </summary>
    public GameObject[] skies = new GameObject[0];

    /// <summary>
    /// These services are created together with the controller.
    /// </summary>
    public ShuttlePollService _shuttlePollService = new ShuttlePollService();
    public WorldPollService _worldPollService = new WorldPollService();
    public ReturnService _returnService = new ReturnService();
    public BiomeManager actualBiome = new BiomeManager();
    public BranchesManager BranchesManager = new BranchesManager();

    /// <summary>
    /// The creatures on the field.
    /// </summary>
    public List<GameObject> Creatures = new List<GameObject>();
    /// <summary>
    /// Tapped eggs spawn this level. TryMergeCreatures only takes creatures below it.
    /// </summary>
    public int defaultEvoLevel = 1;
    /// <summary>
    /// The settings of the event that shows now.
    /// </summary>
    public EventSettings Event => Evolution.DBs.DBGameConfig.Instance.gameConfigItem.settings.events.Find(e => GrandManager.EventManager.showingEvent(e.EventName));

    /// <summary>
    /// Offset of the event's time zone from UTC, in seconds.
    /// </summary>
    public int secondsToUTCEvent;

    /// <summary>
    /// Returns secondsToUTCEvent.
    /// </summary>
    public int getSecondsToUTCEvent() => secondsToUTCEvent;

    /// <summary>
    /// The screens that listen for "Redraw" redraw that part.
    /// </summary>
    public void redraw(RedrawType inType)
    {
        GlobalMsg.Instance.SendMessage("Redraw", inType);
    }

    /// <summary>
    /// From this level creatures ascend instead of merging (23: every level merges).
    /// </summary>
    public ValueModel<int> ascendThresholdModel = new ValueModel<int>(23);
    /// <summary>
    /// Maps a key to the essence names that apply now. removeAllCreaturesAndSpawnAllOnce rebuilds
    /// the "Gradients" entry.
    /// </summary>
    public Dictionary<string, HashSet<string>> gradients = new Dictionary<string, HashSet<string>>();
    public Dictionary<string, bool> cachedAchievements3 = new Dictionary<string, bool>();
    /// <summary>
    /// While this is true, ShowRateUs shows only once. showRateUs clears it.
    /// </summary>
    public bool showRateOnce = true;
    public bool CanDebug;

    /// <summary>
    /// Level of each biome (BiomeEnum order), up to CURRENT_BIOME_LEVEL.
    /// </summary>
    public int[] currentbiomeLevel => PersistentData.Instance.biomeLevel;
    public int CURRENT_BIOME_LEVEL = 5;

    /// <summary>
    /// Every read creates a new GameDataManager for this controller.
    /// </summary>
    public GameDataManager DataManager => new GameDataManager(this);
    public InventoryManager InventoryManager => GrandManager.InventoryManager;
    public Publisher PublisherMain => GrandManager.Publisher;

    /// <summary>
    /// Update compares this count with MAX_CREATURES.
    /// </summary>
    public int getCountCreatures() => Creatures.Count;

    /// <summary>
    /// The current world's number as the player counts worlds, from 1 (currentWorld counts from 0).
    /// </summary>
    public int CurrentWorld() => currentWorld + 1;

    /// <summary>
    /// Row of a branch in the creature arrays: science 0, culture 1, war 2.
    /// </summary>
    public int getArrayIndexOf(BranchType inBranchType)
        => inBranchType == BranchType.culture ? 1 : inBranchType == BranchType.war ? 2 : 0;

    /// <summary>
    /// Used space as a percentage of the square zoo area. For example, size 10 with 25 used gives
    /// 25.
    /// </summary>
    public float getZooPrecent()
        => 100f * _dataManager.zooModel.currentUsedSpace / (_dataManager.zooModel.size * _dataManager.zooModel.size);

    public void EnvironmentRefresh()
    {
        UIEnvironment.instance.gemBarManager.Setup();
    }

    /// <summary>
    /// The skies of the worlds reached so far are shown.
    /// </summary>
    public void UnlockSky(bool isFirstStart = false)
    {
        // Skies up to and including currentWorld are shown, and the rest are hidden.
        for (int i = 0; i < skies.Length; i++)
            skies[i].SetActive(i <= currentWorld);
    }

    public void ActivateMainQuestLogic()
    {
        // The flag is set before Init runs.
        questManager.isQuestSet = true;
        questManager.Init();
    }

    /// <summary>
    /// The special packs are sold in the gem shop.
    /// </summary>
    public void InAppsSpecialPacks()
    {
        _uiIngame.OnShopPressed();
    }

    /// <summary>
    /// No video to show: the player is told so.
    /// </summary>
    public void OnNoVideo(object inData)
    {
        UIEnvironment.instance.noVideo.Show();
    }

    /// <summary>
    /// Alien DNA for a rewarded video: what a golden DNA is worth, raised by the DNA bonus upgrade.
    /// </summary>
    public float GetDNAReward() => GOLD_DNA_MULTIPLIER * (1f + AppController.instance.DnaRewardPerk.GetScoreAtLevel(EvolutionController.levels.upgradeDNABonus, 0));

    public void ShowRateUs()
    {
        // && binds tighter than ||, so a player who has rated never sees the window. A window
        // already shown is blocked only while showRateOnce is true.
        if (_dataManager.isRateUs || PlayerPrefs.GetInt("RateUsShown", 0) == 1 && showRateOnce)
            return;
        PlayerPrefs.SetInt("RateUsShown", 1);
        UIEnvironment.instance.rateUs.Show();
    }

    public IEnumerator ShuttleTimeCoroutine()
    {
        // Counts down on every frame and ends once the time reaches 0 or less. The last step can
        // take it slightly below zero.
        while (questManager.shuttleFlyRemainingTime > 0f)
        {
            questManager.shuttleFlyRemainingTime -= Time.deltaTime;
            yield return null;
        }
    }

    /// <summary>
    /// A creature of the level from its branch's prefabs, at the position, on the field.
    /// </summary>
    public CreatureMover SpawnCreature(int creatureLevel, Vector2 position, int id = -1, BranchType branch = BranchType.science)
    {
        // The branch picks the prefab array. Science is used for every other branch.
        GameObject[] prefabs = branch == BranchType.culture ? creaturesPrefabCulture : branch == BranchType.war ? creaturesPrefabWar : creaturesPrefab;
        // The level is clamped to the array, so level 40 with 30 prefabs uses prefab 29 while
        // creatureLevel keeps 40.
        GameObject creature = Instantiate(prefabs[Mathf.Clamp(creatureLevel, 0, prefabs.Length - 1)], position, Quaternion.identity);
        // A prefab without a mover gets one added.
        CreatureMover mover = creature.GetComponent<CreatureMover>() ?? creature.AddComponent<CreatureMover>();
        mover.creatureLevel = creatureLevel;
        mover.creatureWorld = currentWorld;
        mover.creatureBranch = branch;
        mover.creatureId = id;
        // Every spawned creature is added to Creatures, which is what the save, the merges and the
        // egg cap all read.
        Creatures.Add(creature);
        return mover;
    }

    /// <summary>
    /// The z of the position is dropped, and the creature is a science creature.
    /// </summary>
    public void SpawnCreatureAtPosition(int creatureLevel, Vector3 position)
        => SpawnCreature(creatureLevel, position);

    public void StartParticleFusion(Vector3 position)
    {
        // The highlight object is destroyed after one second.
        Destroy(Instantiate(highlightFX, position, Quaternion.identity), 1f);
    }

    public void StartParticleMerges(IEnumerable<Vector3> positions)
    {
        foreach (Vector3 position in positions)
            StartParticleFusion(position);
    }

    /// <summary>
    /// The gems' text flies up from the position.
    /// </summary>
    public void AddGemsVFX(int count, int total, int vault, Vector2 position = default)
    {
        // The text shows count plus vault. For example, a gem vault merge shows "+1" and 12 flying
        // gems show "+12".
        GameObject fx = Instantiate(coinTextFX, position, Quaternion.identity);
        Text text = fx.GetComponent<Text>();
        if (text)
            text.text = "+" + (count + vault);
        // The effect object is destroyed after one second.
        Destroy(fx, 1f);
    }

    /// <summary>
    /// A snapshot of the data, kept locally.
    /// </summary>
    public void memento()
    {
        // The snapshot is taken by calling Save with true.
        _dataManager.Save(true);
    }

    /// <summary>
    /// The code is the sum of all biome levels. For example, levels 1, 2 and 0 give 3.
    /// </summary>
    public int CurrentUnlockingIncubatorsCode() => currentbiomeLevel.Sum();

    /// <summary>
    /// One incubator for each zoo creature that may spawn.
    /// </summary>
    public void attempUnlockIncubator(List<ZooCreatureModel> models)
    {
        // The count equals the number of models whose unlockSpawning is true.
        _labController.incubatorsUnlocked = models.Count(model => model.unlockSpawning);
    }

    /// <summary>
    /// The lab's incubators are built from the save (IncubatorManager's init) and shown anew.
    /// </summary>
    public void InitIncubators()
    {
        // INIT goes out first, so the incubator data exists before the lab checks it.
        this.trigger(MailEnum.INIT);
        _labController.LaboratoryIncubatorCheck();
    }

    /// <summary>
    /// The finished egg of incubator inIndex hatches: an alien of the egg's biome settles in the zoo
    /// and the new-alien window shows it with its gems.
    /// </summary>
    public void EggHatchFly(int inIndex)
    {
        // The incubator is looked up by its index in the manager's list.
        var incubator = GrandManager.Incubator.Incubators[inIndex];
        var biome = incubator.typeEgg;
        // If the incubator will not open, nothing hatches.
        if (!GrandManager.Incubator.open(incubator))
            return;
        // The alien kind is the biome's index in zooPrefabs.biomes, so that array has to follow
        // the order of ZooCreatureEnum.
        var kind = (Evolution.Enums.ZooCreatureEnum)Array.IndexOf(zooPrefabs.biomes, biome);
        // The alien's base parameters are read from the prefab's ZooController.
        var parameters = zooPrefabs.getZooPrefab(new ZooCreatureModel { type = kind }).prefab.GetComponent<Evolution.Managers.Zoo.ZooController>().zooCreatureModel;
        // The new model carries the biome of the egg.
        var alien = new ZooCreatureModel(parameters, kind, true) { biomeEnum = biome };
        // The alien is saved, spawned, and its zoo unlocked, in that order, and then the new-alien
        // window shows it.
        _dataManager.zooCreatures.Add(alien);
        zooManager.spawning(alien);
        zooManager.unlockZooByZooCreatureEnum(kind);
        UIEnvironment.instance.newAlien.SetImage(kind);
        UIEnvironment.instance.newAlien.Show();
    }

    /// <summary>
    /// Pictures by name (the incubator's eggs: "egg" and the biome).
    /// </summary>
    public Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

    /// <summary>
    /// The "no way" message shows at most once in 5 s.
    /// </summary>
    public bool _noWayMessageFlag = true;

    /// <summary>
    /// Sets _noWayMessageFlag back to true.
    /// </summary>
    private void _noWayMessageFlagEnable()
    {
        _noWayMessageFlag = true;
    }

    /// <summary>
    /// A save that failed its checks starts its creature lists anew.
    /// </summary>
    public void initNexSave()
    {
        PersistentData data = PersistentData.Instance;
        // Both lists are recreated with 50 entries, which is the highest level they can hold.
        data.creaturesUnlocked = new bool[50];
        data.creaturesInvent = new bool[50];
        // Each world's kill flag is cleared, and a missing zooStats array becomes an empty one.
        for (int i = 0; i < data.worldData.Length; i++)
        {
            data.worldData[i].tryToKillCreature = false;
            if (data.worldData[i].zooStats == null)
                data.worldData[i].zooStats = new int[0];
        }
    }

    public void MoveCameraToPos(Vector3 position, Action onArrived)
    {
        // The camera glides in a coroutine and then calls onArrived.
        StartCoroutine(moveCamera(position, onArrived));
    }

    private IEnumerator moveCamera(Vector3 position, Action onArrived)
    {
        Transform cameraTransform = UnityEngine.Camera.main.transform;
        Vector3 start = cameraTransform.position;
        // The glide is linear over 0.5 s using the frame time, so after 0.25 s the camera is
        // halfway.
        for (float time = 0f; time < 0.5f; time += Time.deltaTime)
        {
            // The camera is placed along the line from its start toward the target in proportion
            // to the elapsed time.
            cameraTransform.position = start + (position - start) * (time / 0.5f);
            yield return null;
        }
        // After the loop the camera snaps exactly onto the target, and only then is the callback
        // run.
        cameraTransform.position = position;
        onArrived?.Invoke();
    }

    #endregion
}
