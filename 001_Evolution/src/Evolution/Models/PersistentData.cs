/*
 * Holds one player's whole save: currencies, the worlds of three branches, creatures, zoo,
 * incubators, settings and lab upgrade levels. Instance builds the shared copy on first use,
 * either from JsonStore or as a new game, then calls init to zero per-session values and afterInit
 * to apply pending state and repair an inconsistent save. Save turns the object into compact JSON,
 * encrypts it into JsonStore.json and, unless asked to stay local, sends it to the server, but
 * only once the tutorial is finished. ResetSavedData clears progress for a world reset; settings
 * such as the volumes and the tutorial step are left alone.
 */
using System;
using System.Collections.Generic;
using Evolution.Enums;
using Evolution.Managers;
using Evolution.Managers.Trophy;
using Firebase.Analytics;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Evolution.Models
{
	[Serializable]
	public class PersistentData
	{
		/// <summary>
		/// Created on the first read of Instance; nothing in this class sets it back to null, so
		/// init and afterInit run once per process.
		/// </summary>
		private static PersistentData instance;

		/// <summary>
		/// The save read from its file at first use, or a new game when there is none; init and
		/// afterInit run once on it.
		/// </summary>
		public static PersistentData Instance
		{
			get
			{
				if (instance == null)
				{
					// A null from JsonStore.load means no save, so the new-game constructor runs
					// instead; that constructor needs TrophyManager.Instance to exist.
					instance = JsonStore.load() ?? new PersistentData();
					// init must come first: it zeroes boostX2Cooldown and mergerCooldown, so
					// afterInit's bonus-timer checks then depend only on the remaining timer
					// values.
					instance.init();
					instance.afterInit();
				}
				return instance;
			}
		}

		/// <summary>
		/// A new game: world 1 open, empty worlds, zoo, incubator, inventory and skins, full volume,
		/// three biomes at level 0.
		/// </summary>
		public PersistentData()
		{
			worldUnlocked = 1;
			// Uses the same trophy call as ResetSavedData, so a new game and a reset start with
			// the same trophy layout.
			trophyCustomData = TrophyManager.Instance.GenerateTrophyStructForResetSavedData();
			worldData = new WorldStruct[CONST.WORLDS_NUMBER];
			worldDataCulture = new WorldStruct[CONST.WORLDS_NUMBER];
			worldDataWar = new WorldStruct[CONST.WORLDS_NUMBER];
			zooCreatures = new List<ZooCreatureModel>();
			incubator = new Incubator();
			inventory = new InventoryModel();
			skins = new SkinsModel();
			playerModel = new PlayerModel();
			uiEggsSpawnedModel = new EggsSpawnedModel();
			soundVolume = musicVolume = 1f;
			// Three biomes, matching the three entries init gives labUpgradeIncubationTime and the
			// three labUpgradeIncubationTimeValue slots.
			biomeLevel = new int[3];
		}

		[SerializeField]
		public PlayerModel playerModel;

		[SerializeField]
		public QuestContainer questModel;

		[SerializeField]
		public ResearchModel researchModel;

		[SerializeField]
		public ZooModel zooModel;

		[SerializeField]
		public EggsSpawnedModel uiEggsSpawnedModel;

		[SerializeField]
		public GameProfile gameProfile = new GameProfile();

		/// <summary>
		/// Aliens (ZooCreatureEnum names) free to board the shuttle.
		/// </summary>
		[SerializeField]
		public List<string> freeAlienResource = new List<string>();

		/// <summary>
		/// Position i is the alien in seat i; setFreeAlienResource reads it with the same index as
		/// its seat flags.
		/// </summary>
		[SerializeField]
		public ZooCreatureEnum[] alienPassengers = new ZooCreatureEnum[0];

		/// <summary>
		/// Ids of the default shuttle tasks still to run once.
		/// </summary>
		[SerializeField]
		public string[] shuttleDefault = { "BASIC_1_TaskTime" };

		public void removeAlienResource(string inAlien)
		{
			// List.Remove drops only the first matching name and does nothing when the name is
			// absent, so an alien listed twice keeps one entry.
			freeAlienResource.Remove(inAlien);
		}

		public void setAlienPassenger(ZooCreatureEnum[] inPassengerTypes)
		{
			// Clone stores a separate array, so later writes to the caller's array leave the
			// passengers unchanged; a null argument throws.
			alienPassengers = (ZooCreatureEnum[])inPassengerTypes.Clone();
		}

		/// <summary>
		/// The passengers of the seats that flew become free aliens again.
		/// </summary>
		public void setFreeAlienResource(bool[] inActiveSeats)
		{
			// The loop stops at the shorter array. For example, seats [true, false, true] with
			// passengers [A, B] add only "A", because seat 2 has no passenger. alienPassengers
			// itself is not cleared.
			for (int i = 0; i < inActiveSeats.Length && i < alienPassengers.Length; i++)
				if (inActiveSeats[i])
					freeAlienResource.Add(alienPassengers[i].ToString());
		}

		/// <summary>
		/// The worlds of the three branches: worldData, worldDataCulture and worldDataWar.
		/// </summary>
		[JsonIgnore]
		public WorldModel worldModel
		{
			// Each read wraps the three arrays in a new WorldModel. The property is JsonIgnore
			// because the arrays are serialized on their own; the setter replaces all three at
			// once.
			get { return new WorldModel(worldData, worldDataCulture, worldDataWar); }
			set
			{
				worldData = value.science;
				worldDataCulture = value.culture;
				worldDataWar = value.war;
			}
		}

		public QuestContainer GetDefaultQuestContainer()
		{
			return new QuestContainer();
		}

		public ShuttleModel GetDefaultShuttleModel()
		{
			return new ShuttleModel();
		}

		public ResearchModel GetDefaultResearchModel()
		{
			return new ResearchModel();
		}

		public WorldModel GetDefaultWorld()
		{
			// Three new arrays of CONST.WORLDS_NUMBER; they stay detached from this save until
			// passed to the worldModel setter.
			return new WorldModel(new WorldStruct[CONST.WORLDS_NUMBER], new WorldStruct[CONST.WORLDS_NUMBER], new WorldStruct[CONST.WORLDS_NUMBER]);
		}

		public ZooModel GetDefaultZooMapModel()
		{
			return new ZooModel();
		}

		/// <summary>
		/// Leaving the game: the time is kept, so the next start knows how long the player was away.
		/// </summary>
		public void ReportOfflineReward()
		{
			// Whole seconds since the Unix epoch in UTC.
			playerModel.applicationLastTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		/// <summary>
		/// Newtonsoft writes public properties by default, so the private coins field reaches the
		/// JSON through this property.
		/// </summary>
		public float Coins
		{
			get
			{
				return coins;
			}
			set
			{
				coins = value;
			}
		}

		/// <summary>
		/// gemsTotal is private and has no SerializeField, so this property is what carries it in
		/// and out of the JSON. It is kept apart from gems, which GemsSpend lowers.
		/// </summary>
		public int GemsTotal
		{
			get
			{
				return gemsTotal;
			}
			set
			{
				gemsTotal = value;
			}
		}

		/// <summary>
		/// The zoo creatures (zooCreatures) with their parameters.
		/// </summary>
		[JsonIgnore]
		public CreaturesWithParameters creaturesWithParameters => new CreaturesWithParameters(zooCreatures);

		public void init()
		{
			// The per-second rates, cooldowns and purchase level start from zero each session.
			// labUpgradeIncubationTime keeps its loaded levels and becomes three zeros only when
			// missing.
			coinsPS = 0f;
			alienDNAPS = 0f;
			labUpgradeIncubationTime = labUpgradeIncubationTime ?? new int[3];
			purchaseLevel = 0;
			boostX2Cooldown = 0f;
			mergerCooldown = 0f;
			// Writes to EvoMerger.Instance, so the merger must exist before the first Instance
			// access.
			EvoMerger.Instance.timerWaitingPlanetAxeCollected = 0f;
			EvoMerger.Instance.timerWaitingAxeMerger = 0f;
			// The branch is forced to Classic on every start, so afterInit indexes worldData with
			// Classic whatever branch was saved.
			currentBranch = BranchType.Classic;
			EvoMerger.Instance.ResetPlanetAxe();
			Debug.Log("New Creatures Unlocked " + newCreatureUnlocked);
			// A collected beta reward plus an empty all-time invention array or an empty inventory
			// creature list triggers a DEFAULT world reset. If creaturesInventAllTime is null,
			// only the inventory test decides.
			if (betaReward1Collected && ((creaturesInventAllTime != null && creaturesInventAllTime.Length <= 0) || (inventory != null && inventory.creaturesAll != null && inventory.creaturesAll.Count <= 0)))
			{
				new EvoSetSignWorldReset(CONST.RESET_WORLD_REASON.DEFAULT);
			}
		}

		public bool canGemsSpend(int inGemPrice)
		{
			// gems is already an int, so the rounding changes nothing. With gems 5 and a price of
			// 5, the result is true.
			return Mathf.RoundToInt(gems) >= inGemPrice;
		}

		public void GemsSpend(int val, string type, string type2)
		{
			// No balance check happens here, so callers use canGemsSpend first; otherwise gems can
			// drop below zero.
			gemsSpentTotal += val;
			gems -= val;
			// The tests run in order and the first match on either argument wins. For example,
			// type "egg" with type2 "chest" reports CHEST. The comparisons are case-sensitive, and
			// an unmatched pair reports OTHER.
			if (type == "chest" || type2 == "chest")
			{
				AnalyticsManager.gemSpend(AnalyticsManager.GEMS_SPEND.CHEST);
			}
			else if (type == "booster" || type2 == "booster")
			{
				AnalyticsManager.gemSpend(AnalyticsManager.GEMS_SPEND.BOOSTER);
			}
			else if (type == "character" || type2 == "character")
			{
				AnalyticsManager.gemSpend(AnalyticsManager.GEMS_SPEND.CREATURE);
			}
			else if (type == "egg" || type2 == "egg")
			{
				AnalyticsManager.gemSpend(AnalyticsManager.GEMS_SPEND.EGG);
			}
			else if (type == "tap" || type2 == "tap")
			{
				AnalyticsManager.gemSpend(AnalyticsManager.GEMS_SPEND.INSTANT_TAP);
			}
			else if (type == "box" || type2 == "box")
			{
				AnalyticsManager.gemSpend(AnalyticsManager.GEMS_SPEND.BOX_UPGRADE);
			}
			else if (type == "upgrade" || type2 == "upgrade")
			{
				AnalyticsManager.gemSpend(AnalyticsManager.GEMS_SPEND.UPGRADES);
			}
			else if (type == "dailyReward2" || type2 == "dailyReward2")
			{
				AnalyticsManager.gemSpend(AnalyticsManager.GEMS_SPEND.DAILY_REWARD);
			}
			else if (type == "parkingSpace" || type2 == "parkingSpace")
			{
				AnalyticsManager.gemSpend(AnalyticsManager.GEMS_SPEND.PARKING_PLACE);
			}
			else if (type == "skins" || type2 == "skins")
			{
				AnalyticsManager.gemSpend(AnalyticsManager.GEMS_SPEND.SKIN);
			}
			else
			{
				AnalyticsManager.gemSpend(AnalyticsManager.GEMS_SPEND.OTHER);
			}
			// Each spend saves at once. Before the tutorial is complete, Save skips writing, so
			// the new balance lives only in memory.
			Save();
		}

		public int GetEpicUpgradesNumber()
		{
			var num = 0;
			foreach (var item in BoosterConfig.stackableBoosters)
			{
				// The epic count of each stackable booster is read from upgradesData.epic, indexed
				// by booster, and the counts are summed.
				num += upgradesData.epic[item];
			}
			return num;
		}

		public int GetUpgradesNumber()
		{
			var num = 0;
			foreach (var item in BoosterConfig.stackableBoosters)
			{
				num += upgradesData.GetUnlocked(item);
			}
			return num;
		}

		public string toJson()
		{
			// Formatting.None gives compact JSON. ReferenceLoopHandling.Ignore leaves out any
			// property that would loop back to an object already being written, rather than
			// throwing. The JsonIgnore views (worldModel, creaturesWithParameters, incubatorModel)
			// stay out, and the static instance is never written.
			return JsonConvert.SerializeObject(this, Formatting.None,
				new JsonSerializerSettings
				{
					ReferenceLoopHandling = ReferenceLoopHandling.Ignore
				});
		}

		public void Save(bool islocalOnly = false)
		{
			Debug.LogWarning("Save: " + islocalOnly);
			if (IsTutorialCompleted())
			{
				Debug.LogWarning("Save. newCreatureUnlocked: " + newCreatureUnlocked);
				string value = toJson();
				// The name is worked out from the current state on each save and kept only in a
				// private field.
				tempFileName = SaveFileNames.GetTempFileName(this);
				// The encrypted JSON replaces JsonStore's cache. The server upload then sends that
				// cache unless islocalOnly is set; skipRemoteSave is not consulted here.
				JsonStore.json = SaveCrypto.Encrypt(value);
				if (!islocalOnly)
				{
					JsonStore.SendCacheToServer();
				}
			}
			else
			{
				Debug.LogWarning("Save. Game can't be saved due to tutorial is not completed");
			}
		}

		public void afterInit()
		{
			// A pending locale change is broadcast once. The flag is then cleared and saved, so
			// the next start does not send it again.
			if (isLocChanged)
			{
				GlobalMsg.Instance.SendMessage("LocalizationChange", locSetup);
				isLocChanged = false;
				Save();
			}
			// Reattaches a running double-income bonus to its on-screen timer. The objects are
			// looked up by path under Canvas, so those scene objects must exist.
			if (bonusTimers.doublePlanetIncomeTimer > 0f && boostX2Cooldown <= 0f)
			{
				GameObject.Find("Canvas/TimerPlanetBonus")
					.GetComponent<EvoTimerPlanetBonus>()
					.setBonus(BoosterType.DoublePlanetIncome);
			}
			if (bonusTimers.doubleCreatureIncomeTimer > 0f && mergerCooldown <= 0f)
			{
				GameObject.Find("Canvas/TimerCreaturesBonus")
					.GetComponent<EvoTimerCreaturesBonus>()
					.setBonus(BoosterType.DoubleCreatureIncome);
			}
			GlobalMsg.Instance.SendMessage("ApplyTutorialOverrides");
			// Rebuilds the save through GameController when the branch world is flagged
			// tryToKillCreature, when a creature array or zooStats is missing, or when the arrays
			// differ in length or are not 50 long. For example, 50 unlocked entries against 49
			// invented ones triggers it. The null checks come before the Length reads.
			if (GameController.instance != null && (worldData[(int)currentBranch].tryToKillCreature || creaturesUnlocked == null || worldData[(int)currentBranch].zooStats == null || creaturesInvent == null || creaturesUnlocked.Length != creaturesInvent.Length || creaturesUnlocked.Length != 50))
			{
				Debug.LogWarning("After init");
				GameController.instance.initNexSave();
				// Random.value is in 0..1, so about half of the repairs send an error log tagged
				// with the game version.
				if (UnityEngine.Random.value <= 0.5f)
				{
					GlobalMsg.Instance.SendMessage("CreatureErrorLog",
						"ERROR_BAD_CHECKSUM " + Singleton<InfoLoader>.Instance.LoadedInfoFile.gameVersion);
				}
			}
			// On world 1, a branch world with fewer parking spaces than the first
			// CONST.PARKING_SPACES entry for its branch gets one through addParkingSpace(0), with
			// AddParkingSpaceOk cleared.
			if (worldUnlocked == 1 &&
			    (int)worldData[(int)currentBranch].parkingSpace < CONST.PARKING_SPACES[(int)currentBranch, 0])
			{
				worldData[(int)currentBranch].addParkingSpace(0);
				worldData[(int)currentBranch].AddParkingSpaceOk = false;
			}
			if (TutorialHint14.Instance != null)
			{
				TutorialHint14.Instance.IsTutorialCompleted();
			}
		}

		public void ResetSavedData()
		{
			Debug.LogWarning("ResetSavedData");
			vaultReminder.setSilence(false);
			incubator.ResetSavedData();
			isRateUs = false;
			questData.ResetSavedData();
			trophyData.ResetSavedData();
			trophyCustomData = TrophyManager.Instance.GenerateTrophyStructForResetSavedData();
			taskData.ResetSavedData();
			upgradesData.ResetSavedData();
			vaultReminder.ResetSavedData();
			dailyReward.ResetSavedData();
			offerData.ResetSavedData();
			x2Data.ResetSavedData();
			// Science worlds reset at every index, while culture and war worlds reset only at
			// indexes 0 and 1.
			for (var i = 0; i < CONST.WORLDS_NUMBER; i++)
			{
				worldData[i].ResetSavedData();
				if (i < 2)
				{
					worldDataCulture[i].ResetSavedData();
					worldDataWar[i].ResetSavedData();
				}
			}
			worldUnlocked = 1;
			for (var j = 0; j < zooCreatures.Count; j++)
			{
				// Each creature's scene object is destroyed before the list is cleared, so no
				// object is left without a list entry.
				UnityEngine.Object.Destroy(zooCreatures[j].gameObject);
			}
			zooCreatures.Clear();
			var resetWorld = false;
			// This test must run before creaturesUnlockedOld is set to null below; with no
			// TutorialHint14 and empty invention history, the new inventory is built in reset
			// mode.
			if (TutorialHint14.Instance == null && ((creaturesInventAllTime == null || creaturesInventAllTime.Length == 0) ||
			                             (creaturesUnlockedOld == null || creaturesUnlockedOld.Length == 0)))
			{
				resetWorld = true;
			}
			// upgradesData was already reset above, so this reads the upgrade state as that reset
			// leaves it; a result of 1 also forces reset mode.
			if (upgradesData.isUnlocked(EvoUpgrades.getIDByName(CONST.UPGRADES_ORDER.ENHANCED_COOLING_SERVICES.ToString())) == 1)
			{
				resetWorld = true;
			}
			inventory = new InventoryModel(resetWorld);
			skins = new SkinsModel();
			creaturesInvent = null;
			creaturesUnlocked = null;
			creaturesUnlockedOld = null;
			creaturesUnlockedAdBuy = 0;
			newCreatureUnlocked = false;
			mergedFirstTime = false;
			level30mergedTimes = 0;
			firstTimePurchase = -1;
			EvoMerger.Instance.eggsCounter = 0;
			timeLeftToCreaturesUnlocked = null;
			coins = 0f;
			coinsPS = 0f;
			gems = 0;
			gemsPurchased = 0;
			gemsTotal = 0;
			gemsGainedTotal = 0;
			gemsMaxValueOwned = 0;
			gemsSpentTotal = 0;
			alienDNA = 0f;
			alienDNAPS = 0f;
			alienDNAStored = 0f;
			cheatedCoins = 0f;
			cheatedGems = 0;
			dnaBankValue = 0;
			dnaBankLevel = 0;
			// Restores the full daily allowance rather than zero.
			rewardVideosLeft = CONST.DAILY_REWARD_VIDEO_NUM;
			dayEnter = 0;
			comboBonus = 0;
			worldResets = 0;
			purchaseLevel = 0;
			evoMaxLevel = 0;
			evoMaxLevelAllTime = 0;
		}

		public void KillRemoteSave()
		{
			// Only sets the flag; Save in this class still uploads unless islocalOnly is passed.
			skipRemoteSave = true;
		}

		public bool IsTutorialCompleted()
		{
			// Both gates must pass: the tutorial step must be finish, and, when hint 20 exists,
			// its hint must be closed.
			if (tutorialStep != TutorialStep.finish)
			{
				Debug.LogWarning("Tutorial uncompleted");
				return false;
			}
			if (TutorialHint20.Instance != null && !TutorialHint20.Instance.HintIsclosed)
			{
				Debug.LogWarning("t20 uncompleted");
				return false;
			}
			return true;
		}

		private void OnDestroy()
		{
			Main.OnDestroy();
		}

		/// <summary>
		/// Private; it is persisted through the Coins property.
		/// </summary>
		[SerializeField]
		private float coins;

		private int gemsTotal;

		[SerializeField]
		public string appVersion;

		[SerializeField]
		public bool vip;

		[SerializeField]
		public long lastLoginTime;

		[SerializeField]
		public int launchedTimes;

		[SerializeField]
		public float timePlayed;

		[SerializeField]
		public long timeStartPlay;

		[SerializeField]
		public float spawnTimeLeft;

		[SerializeField]
		public int evoMaxLevel;

		[SerializeField]
		public int evoMaxLevelAllTime;

		[SerializeField]
		public float coinsPS;

		[SerializeField]
		public int gems;

		[SerializeField]
		public int gemsPurchased;

		[SerializeField]
		public int gemsMaxValueOwned;

		[SerializeField]
		public int gemsGainedTotal;

		[SerializeField]
		public int gemsSpentTotal;

		[SerializeField]
		public float alienDNA;

		[SerializeField]
		public float alienDNAPS;

		[SerializeField]
		public float alienDNAStored;

		[SerializeField]
		public float cheatedCoins;

		[SerializeField]
		public int cheatedGems;

		[SerializeField]
		public int dnaBankValue;

		[SerializeField]
		public int dnaBankLevel;

		[SerializeField]
		public FBInfoStruct FBInfo;

		[SerializeField]
		public bool GPGSingIn;

		[SerializeField]
		public string AppleId;

		[SerializeField]
		public int goldDNA;

		[SerializeField]
		public int goldDNAActive;

		[SerializeField]
		public int worldResets;

		[SerializeField]
		public int purchaseLevel;

		[SerializeField]
		public TutorialStep tutorialStep;

		[SerializeField]
		public int rewardVideosLeft;

		[SerializeField]
		public float rewardVideoCooldown;

		[SerializeField]
		public bool isLocChanged;

		[SerializeField]
		public LocaleType locSetup;

		[SerializeField]
		public bool isRateUs;

		[SerializeField]
		public bool betaReward1Collected;

		[SerializeField]
		public Incubator incubator;

		[SerializeField]
		public QuestDataStruct questData;

		[SerializeField]
		public TaskStruct taskData;

		[SerializeField]
		public TrophyDataStruct trophyData;

		[SerializeField]
		public TrophyStruct[] trophyCustomData;

		[SerializeField]
		public UpgradesStruct upgradesData;

		[SerializeField]
		public VaultReminderStruct vaultReminder;

		[SerializeField]
		public DailyRewardStruct dailyReward;

		[SerializeField]
		public OffersStruct offerData;

		[SerializeField]
		public int maxCreaturesNum;

		[SerializeField]
		public X2BonusStruct x2Data;

		[SerializeField]
		public float boostX2Cooldown;

		[SerializeField]
		public float mergerCooldown;

		[SerializeField]
		public WorldStruct[] worldData;

		[SerializeField]
		public WorldStruct[] worldDataCulture;

		[SerializeField]
		public WorldStruct[] worldDataWar;

		[SerializeField]
		public List<ZooCreatureModel> zooCreatures;

		[SerializeField]
		public List<int> zooUnlock;

		[SerializeField]
		public int worldUnlocked;

		[SerializeField]
		public BranchType currentBranch;

		[SerializeField]
		public BonusTimersStruct bonusTimers;

		[SerializeField]
		public InventoryModel inventory;

		[SerializeField]
		public SkinsModel skins;

		[SerializeField]
		public bool[] creaturesInvent;

		[SerializeField]
		public bool[] creaturesInventCulture;

		[SerializeField]
		public bool[] creaturesInventWar;

		[SerializeField]
		public bool[] creaturesInventAllTime;

		[SerializeField]
		public bool[] creaturesInventCultureAllTime;

		[SerializeField]
		public bool[] creaturesInventWarAllTime;

		[SerializeField]
		public int[] timeLeftToCreaturesUnlocked;

		[SerializeField]
		public bool[] creaturesUnlocked;

		[SerializeField]
		public bool[] creaturesUnlockedOld;

		[SerializeField]
		public int creaturesUnlockedAdBuy;

		[SerializeField]
		public bool newCreatureUnlocked;

		[SerializeField]
		public int[] creaturesPurchased;

		[SerializeField]
		public int[] creaturesPurchasedCoins;

		[SerializeField]
		public int[] boostersPurchased;

		[SerializeField]
		public bool firstEggClicked;

		[SerializeField]
		public bool secondEggClicked;

		[SerializeField]
		public bool mergedFirstTime;

		[SerializeField]
		public int level30mergedTimes;

		[SerializeField]
		public bool branchTutorialShowed;

		[SerializeField]
		public float musicVolume;

		[SerializeField]
		public float soundVolume;

		[SerializeField]
		public bool isMusicSetUp;

		[SerializeField]
		public bool isSoundSetUp;

		[SerializeField]
		public bool soundMuted;

		[SerializeField]
		public bool musicMuted;

		[SerializeField]
		public bool dynamicLinkRewardClaimed;

		[SerializeField]
		public bool xMasGift2018Taken;

		[SerializeField]
		public bool resetWorldErrorTaken;

		private string fileName;

		/// <summary>
		/// Set by Save from the current state; being private, it does not go into the JSON.
		/// </summary>
		private string tempFileName;

		/// <summary>
		/// NonSerialized fields are skipped by Newtonsoft as well, so this value lasts one session
		/// only.
		/// </summary>
		[NonSerialized]
		public bool flaggedToDeath;

		[NonSerialized]
		public bool isOfflineTimerResetOk;

		/// <summary>
		/// Public with no NonSerialized, so the flag is written into the save JSON with everything
		/// else.
		/// </summary>
		public bool skipRemoteSave;

		[SerializeField]
		public string lastOpenedVersion;

		[SerializeField]
		public ShuttleModel shuttle;

		[SerializeField]
		public List<EventModel> events;

		[SerializeField]
		public int lastUnixTime;

		[SerializeField]
		public IncubatorModel incubatorEgg;

		[SerializeField]
		public int[] biomeLevel;

		[SerializeField]
		public List<IncubatorModel> incubatorEggs;

		/// <summary>
		/// One incubation-upgrade level per biome, kept across sessions; init fills three zeros
		/// when the save has none.
		/// </summary>
		[SerializeField]
		public int[] labUpgradeIncubationTime;

		/// <summary>
		/// The share of the incubation time that the lab's incubation upgrade saves, per biome (LabUpgradeBoostIncubationSpeed).
		/// </summary>
		[NonSerialized]
		public float[] labUpgradeIncubationTimeValue = new float[3];

		[SerializeField]
		public int labUpgradeShuttleFuel;

		/// <summary>
		/// The share of the launch's fuel that the lab's shuttle fuel upgrade saves (LabUpgradeShuttleFuel).
		/// </summary>
		[NonSerialized]
		public float labUpgradeShuttleFuelValue;

		[SerializeField]
		public int labUpgradeShuttleSpeed;

		[NonSerialized]
		public float labUpgradeShuttleSpeedValue;

		[SerializeField]
		public int labUpgradeADNKIncome;

		/// <summary>
		/// The zoo's alien DNA income multiplier from the lab's alien DNA income upgrade (LabUpgradeADNKIncome).
		/// </summary>
		[NonSerialized]
		public float labUpgradeADNKIncomeValue = 1f;

		[SerializeField]
		public int labUpgradeGoldIncome;

		/// <summary>
		/// The creatures' income multiplier from the lab's gold income upgrade (LabUpgradeGoldIncome).
		/// </summary>
		[NonSerialized]
		public float labUpgradeGoldIncomeValue = 1f;

		[SerializeField]
		public int labUpgradeLowerPrice;

		[SerializeField]
		public int labUpgradeCheaperResearch;

		/// <summary>
		/// The share of the alien DNA prices of research (lab upgrades, biome levels) left by LabUpgradeCheaperResearch.
		/// </summary>
		[NonSerialized]
		public float labUpgradeCheaperResearchValue = 1f;

		[NonSerialized]
		public bool isTimeGetted;

		[SerializeField]
		public InfoLoaded infoLoaded;

		[SerializeField]
		public List<OfferModel> listOffers;

		[SerializeField]
		public int comboBonus;

		[SerializeField]
		public int openBoosters;

		[SerializeField]
		public int totalCredits;

		[SerializeField]
		public bool firstCalcCredits;

		[SerializeField]
		public int firstTimePurchase;

		[SerializeField]
		public int lastDay;

		[SerializeField]
		public int dayEnter;

		[SerializeField]
		public NoAdsModel noAdsModel = new NoAdsModel();

		/// <summary>
		/// The world the player is in, counted from 1 as the player counts worlds.
		/// </summary>
		public bool TryGetWorldNumber(out int num)
		{
			// evoWorld counts from 0, so evoWorld 0 gives 1; the method always returns true.
			num = playerModel.evoWorld + 1;
			return true;
		}

		/// <summary>
		/// A plain full Save, so it follows the tutorial gate and the server upload like any other
		/// save.
		/// </summary>
		public void SaveNoAdsModel()
		{
			Save();
		}

		/// <summary>
		/// The lab's incubators over incubatorEggs, as the incubator manager holds them.
		/// </summary>
		[JsonIgnore]
		public IncubatorManager incubatorModel => GrandManager.Incubator;

		[SerializeField]
		public EggStorageModel eggStorageModel = new EggStorageModel();

		[SerializeField]
		public BoostModel boostModel = new BoostModel();

		[SerializeField]
		public MultiplierDataModel multiplierDataModel = new MultiplierDataModel();

		/// <summary>
		/// Writes the whole save, not just the incubators, under the same tutorial gate.
		/// </summary>
		public void SaveIncubatorModel()
		{
			Save();
		}

		/// <summary>
		/// Writes the whole save through Save, with the same gate and upload.
		/// </summary>
		public void SaveEggStorageModel()
		{
			Save();
		}
	}
}
