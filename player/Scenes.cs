// The scenes of the build, as the scene files would hold them: one line per object or setting, no art.
using System.Linq;
using Evolution.Enums;
using Evolution.Managers;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Player
{
    /// <summary>
    /// Builds each scene of the build in code. Every Build method creates root GameObjects, sets
    /// the fields a scene file would hold and wires button clicks to the handlers the game's
    /// components expose.
    /// </summary>
    public static class Scenes
    {
        /// <summary>
        /// Must run before any SceneManager.LoadScene call, because it maps build indices 0, 1 and
        /// 2 to their names and builder methods. Program.Start calls it first and then loads scene
        /// 0.
        /// </summary>
        public static void Register()
        {
            // Index 0 is the scene Program.Start opens at launch. A "load 1" or "load 2" command
            // line opens Main or Planet directly.
            SceneManager.RegisterBuilder(0, "Loader", BuildLoader);
            SceneManager.RegisterBuilder(1, "Main", BuildMain);
            SceneManager.RegisterBuilder(2, "Planet", BuildPlanet);
        }

        /// <summary>
        /// The Loader scene holds just two root objects, named GameLoader and IntroPlayer, each
        /// carrying the component of that name.
        /// </summary>
        private static void BuildLoader()
        {
            new GameObject("GameLoader").AddComponent<GameLoader>();
            new GameObject("IntroPlayer").AddComponent<IntroPlayer>();
        }

        /// <summary>
        /// Builds the Main scene in one pass. Order matters in two ways: some objects get their
        /// fields before they are activated, and the GameController made midway replaces a
        /// reference that an earlier object held.
        /// </summary>
        private static void BuildMain()
        {
            new GameObject("AnalyticsManager").AddComponent<AnalyticsManager>();
            // Made inactive so that its sub-panels can be switched off and wired before it first
            // becomes active, further down.
            var ui = Inactive<UIEnvironment>("UIEnvironment");
            ui.developerPanel.SetActive(false);
            ui.rateUs.gameObject.SetActive(false);
            ui.noVideo.gameObject.SetActive(false);
            ui.message.gameObject.SetActive(false);
            ui.newEvo.gameObject.SetActive(false);
            // Both world-icon widgets of the new-evolution panel get CONST.WORLDS_NUMBER children,
            // named world0, world1 and so on, one per world.
            foreach (UIWorldIconWidget icon in new[] { ui.newEvo.iconWorldCurrent, ui.newEvo.iconWorldNext })
                icon.worldIcons = Children<Transform>(icon.transform, "world", CONST.WORLDS_NUMBER);
            ui.newEra.gameObject.SetActive(false);
            ui.newEra.eraImages = Children<Transform>(ui.newEra.transform, "era", CONST.WORLDS_NUMBER);
            ui.remoteSaveFound.gameObject.SetActive(false);
            ui.noGems.gameObject.SetActive(false);
            // The DNA-bank button on the no-gems panel calls that panel's own OnDNABankPressed.
            ui.noGems.boostDNAButton.onClick.AddListener(ui.noGems.OnDNABankPressed);
            ui.newAlien.gameObject.SetActive(false);
            ui.laboratory.gameObject.SetActive(false);
            // Given a fixed name so that command lines can reach it through
            // GameObject.Find("Laboratory").
            ui.laboratory.gameObject.name = "Laboratory";
            // The developer console sits under the developer panel. It is an InputField with a
            // child named Text and a CheatController on the same object.
            var console = new GameObject("Console");
            console.transform.SetParent(ui.developerPanel.transform);
            console.AddComponent<InputField>();
            Child<Text>(console.transform, "Text");
            console.AddComponent<Cheats.CheatController>();
            var cheatUtil = Child<CheatUtil>(ui.developerPanel.transform, "CheatUtil");
            // Each of these ten names becomes a button of the same name on the developer panel.
            // Its tap sends the name as a message to the GameController's object, then plays the
            // CheatUtil effect.
            foreach (string cheat in new[] { "CheatSomeMoney", "CheatDaily", "CheatDisconnectFB", "CheatShuttleBuild", "CheatShuttleFuel", "CheatAlienDNA", "CheatOffers", "CheatCheckMRGS", "TestAppsflyer", "CheatRateUs" })
            {
                var button = new GameObject(cheat).AddComponent<Button>();
                button.transform.SetParent(ui.developerPanel.transform);
                // GameController.instance is read when the button is tapped, not here, because the
                // GameController is created only further down. The foreach variable cheat is a
                // fresh variable on each pass, so each button sends its own name.
                button.onClick.AddListener(() => { GameController.instance.gameObject.SendMessage(cheat); cheatUtil.LaunchFx(); });
            }
            // Activated only once every sub-panel above has been switched off or wired, so none of
            // those panels shows until something opens it.
            ui.gameObject.SetActive(true);
            var settings = Inactive<UISettings>("Settings");
            settings.cheatPanel.SetActive(false);
            // The developer-panel button stands on the settings' cheat panel, which starts hidden.
            // Its tap calls CheatPanelActivate on whichever GameController is current at that
            // moment.
            var developerButton = new GameObject("DeveloperPanelButton").AddComponent<Button>();
            developerButton.transform.SetParent(settings.cheatPanel.transform);
            developerButton.onClick.AddListener(() => GameController.instance.CheatPanelActivate());
            settings.soundSlider.maxValue = settings.musicSlider.maxValue = 100f;
            // Each handler drops the value the event passes and calls the settings' parameterless
            // method for that control.
            settings.soundToggle.onValueChanged.AddListener(on => settings.OnSoundToggleClick());
            settings.musicToggle.onValueChanged.AddListener(on => settings.OnMusicToggleClick());
            settings.soundSlider.onValueChanged.AddListener(value => settings.OnSoundSliderChanged());
            settings.musicSlider.onValueChanged.AddListener(value => settings.OnMusicSliderChanged());
            // OpenButton makes a root-level button whose tap only activates the inactive window.
            // Nothing built here closes it again.
            OpenButton("SettingsButton", settings.gameObject);
            var modals = new GameObject("ModalWindowManager").AddComponent<Evolution.GameMenus.ModalWindowManager>();
            // The CCPA widget stays inactive and is nested under the modal window manager.
            Inactive<UICCPAWidget>("CCPA_Widget").transform.SetParent(modals.transform);
            OpenButton("PrivacyButton", Inactive<UIPrivacyCCPA>("Privacy").gameObject);
            var ads = new GameObject("AdManager").AddComponent<AdManager>();
            // The ad cooldown timer starts at the cooldown's full value rather than at zero.
            ads.adGCDTimer = ads.adGCD;
            new GameObject("RewardsManager").AddComponent<RewardsManager>();
            new GameObject("Offerwall").AddComponent<mobages.OfferwallController>();
            var videoButton = new GameObject("VideoButton").AddComponent<RewardVideoButtonWidget>();
            // Moves the cooldown text under the cooldown widget, so that switching the widget also
            // switches the text with it.
            videoButton.cooldownText.transform.SetParent(videoButton.cooldownWidget.transform);
            var freeGems = Inactive<UIMessageGetReward>("FreeGems");
            // Each tap calls Init(10f) again before it shows the free-gems window, not just the
            // first tap.
            new GameObject("FreeGemsButton").AddComponent<Button>().onClick.AddListener(() => { freeGems.Init(10f); freeGems.gameObject.SetActive(true); });
            OpenButton("ShareLinkButton", Inactive<UIMessageGetRewardShareLink>("ShareLink").gameObject);
            OpenButton("NoVideoRewardButton", Inactive<UIMessageNoVideoReward>("NoVideoReward").gameObject);
            OpenButton("InterstitialRewardButton", Inactive<UIInterstitialReward>("InterstitialReward").gameObject);
            var videoOffer = Inactive<UIVideoOffer>("VideoOffer");
            // The video offer's gem amount has a range of 5 to 10.
            videoOffer.gemsMin = 5;
            videoOffer.gemsMax = 10;
            OpenButton("VideoOfferButton", videoOffer.gameObject);
            var gift = Inactive<UIXMasGift>("XMasGift");
            gift.gemObject.SetActive(false);
            OpenButton("XMasGiftButton", gift.gameObject);
            var safeArea = new GameObject("SafeArea");
            safeArea.AddComponent<RectTransform>();
            safeArea.AddComponent<UISafeArea>();
            new GameObject("Main Camera").AddComponent<Camera>();
            // An inactive holder. The creature, ghost, zoo-mob and particle prefabs are made under
            // it, so they exist as templates but are inactive in the running scene.
            var prefabs = new GameObject("Prefabs");
            prefabs.SetActive(false);
            // The daily-reward controller already holds a _gameController object of its own. That
            // object is destroyed, the controller is activated, and then its field is pointed at
            // the GameController made on the next line.
            var dailyController = Inactive<DailyRewardController>("DailyRewardController");
            Object.DestroyImmediate(dailyController._gameController.gameObject);
            dailyController.gameObject.SetActive(true);
            var game = new GameObject("GameController").AddComponent<GameController>();
            dailyController._gameController = game;
            // The base, Culture and War sets share one array object of 30 prefabs, Creature0 to
            // Creature29, so a change to one field's array shows in all three. Each prefab holds
            // game.spawnBounds itself.
            game.creaturesPrefab = game.creaturesPrefabCulture = game.creaturesPrefabWar = Creatures(prefabs.transform, 30, game.spawnBounds);
            // The three skin sets likewise share one array holding a single prefab named
            // Creature0.
            game.creaturesPrefab_Skin = game.creaturesPrefabCulture_Skin = game.creaturesPrefabWar_Skin = Creatures(prefabs.transform, 1, game.spawnBounds);
            // Income per evolution level equals the level. evosIncome[0] is 0, evosIncome[5] is 5,
            // and the last, for the 30th prefab, is 29.
            game.evosIncome = Enumerable.Range(0, 30).Select(level => (float)level).ToArray();
            // The spawn field is centred on the origin, 5 wide and 8 tall, since extents are half
            // sizes. The creature prefabs above hold this same Collider2D, so they see these
            // bounds even though the bounds are set after them.
            game.spawnBounds.bounds = new Bounds { center = new Vector3(0f, 0f, 0f), extents = new Vector3(2.5f, 4f, 0f) };
            // Ten multipliers, all 0 as in any new float array.
            game.BUY_EVO_MULTIPLIER = new float[10];
            game.AUTOSAVE_COOLDOWN = 60f;
            game.GOLD_DNA_MULTIPLIER = 10;
            var shop = Inactive<UIGemShop>("Shop");
            shop.tabContainers = Children<Transform>(shop.transform, "tab", 3);
            shop.tabButtonsIn = Children<Button>(shop.transform, "tabButton", 3);
            // Children returns GameObjects, so the Select takes each one's UIShopItem to fill the
            // typed array. The same pattern recurs for the lab, research and shuttle arrays below.
            shop.shopItems = Children<UIShopItem>(shop.transform, "item", 6).Select(item => item.GetComponent<UIShopItem>()).ToArray();
            game._uiIngame.shopWindow = shop.gameObject;
            var daily = Inactive<UIDailyReward>("DailyReward");
            var days = Children<UIDailyRewardWidget>(daily.rewardsContainer.transform, "day", 7);
            // Days are numbered from 1: the child day0 gets day 1 and day6 gets day 7.
            for (int i = 0; i < days.Length; i++) days[i].GetComponent<UIDailyRewardWidget>().day = i + 1;
            // The daily button on the in-game UI gets a Button that shows the daily-reward window.
            game._uiIngame.dailyButton.AddComponent<Button>().onClick.AddListener(() => daily.gameObject.SetActive(true));
            game.piggy.gameObject.SetActive(false);
            game.piggy.gemPrice = 10;
            game.X2_TIMER_BONUS = 30f;
            game.delayTimeClicker = 0.3f;
            game.MERGER_COOLDOWN = 60f;
            game.mergerController.gameObject.SetActive(false);
            LabController lab = game._labController;
            // The three biome anchors are named biome0 to biome2 and stored as their Transforms.
            lab.biomesPos = Children<Transform>(lab.transform, "biome", 3).Select(biome => biome.transform).ToArray();
            // Each biome anchor sits 10 further along x: biome0 at (10, 0, -10), biome1 at (20, 0,
            // -10) and biome2 at (30, 0, -10).
            for (int i = 0; i < lab.biomesPos.Length; i++) lab.biomesPos[i].position = new Vector3(10f * (i + 1), 0f, -10f);
            lab.incubatorPos.position = new Vector3(0f, -10f, -10f);
            // One state object per biome level, from 0 up to and including CURRENT_BIOME_LEVEL,
            // hence the + 1. A level of 2 gives swampLevel0 to swampLevel2.
            lab.biomeStatesSwamp = Children<Transform>(lab.transform, "swampLevel", game.CURRENT_BIOME_LEVEL + 1);
            lab.biomeStatesDesert = Children<Transform>(lab.transform, "desertLevel", game.CURRENT_BIOME_LEVEL + 1);
            lab.biomeStatesGrass = Children<Transform>(lab.transform, "grassLevel", game.CURRENT_BIOME_LEVEL + 1);
            lab.biomeFxLevelUp = Children<Transform>(lab.transform, "biomeFxLevelUp", 3);
            var particles = Child<LabPSController>(lab.transform, "particles");
            // The DNA-cube and coin particle templates are made under the inactive Prefabs holder,
            // not under the lab.
            particles.cubePS = Children<Transform>(prefabs.transform, "dnaCube", 1);
            particles.moneyPS = Children<Transform>(prefabs.transform, "coin", 1);
            var storageDNA = Inactive<UIStorageDNA>("StorageDNA");
            // The get button is created as a child of the storage's dnaObject and calls
            // OnGetPressed.
            Child<Button>(storageDNA.dnaObject.transform, "getButton").onClick.AddListener(storageDNA.OnGetPressed);
            OpenButton("StorageDNAButton", storageDNA.gameObject);
            var laboratory = ui.laboratory;
            OpenButton("LabButton", laboratory.gameObject);
            laboratory.buttons = Children<Button>(laboratory.transform, "tabButton", 2).Select(tab => tab.GetComponent<Button>()).ToArray();
            // The value of i is copied into tab before it is captured, because all passes of a for
            // loop share one variable. Capturing i itself would pass 2 to both handlers.
            for (int i = 0; i < 2; i++) { int tab = i; laboratory.buttons[i].onClick.AddListener(() => laboratory.OnSwitchButton(tab)); }
            laboratory.incubators = Children<UIIncubatorWidget>(laboratory.panelIncubator.transform, "incubator", 6).Select(widget => widget.GetComponent<UIIncubatorWidget>()).ToArray();
            // Same copy as above: incubator0 calls OnIncubatorPressed(0) and incubator5 calls
            // OnIncubatorPressed(5).
            for (int i = 0; i < 6; i++) { int index = i; laboratory.incubators[i].gameObject.AddComponent<Button>().onClick.AddListener(() => laboratory.OnIncubatorPressed(index)); }
            // Twelve storage widgets, storage0 to storage11, each given three biome sprite slots,
            // its put handler and a new eggCountFrame holding its count text.
            laboratory.storages = Children<LabStorageEggWidget>(laboratory.panelStorage.transform, "storage", 12).Select(widget => widget.GetComponent<LabStorageEggWidget>()).ToArray();
            foreach (LabStorageEggWidget storage in laboratory.storages)
            {
                storage.biomeIcons = new Sprite[3];
                storage.putEggButton.onClick.AddListener(storage.OnPutPressed);
                Under(Child<Transform>(storage.transform, "eggCountFrame").gameObject, storage.eggCountText);
            }
            laboratory.panelIncubatorManage.SetActive(false);
            // The management panel holds three state panels (unlock, hatch and idle), and each of
            // the next lines nests that state's controls under it.
            Under(laboratory.panelIncubatorManage, laboratory.panelIncubatorManageUnlock.transform, laboratory.panelIncubatorManageHatch.transform, laboratory.panelIncubatorManageIdle.transform);
            Under(laboratory.panelIncubatorManageUnlock, laboratory.unlockBiomeInfoText, laboratory.unlockProgressImage, laboratory.unlockProgressText, laboratory.unlockButton, laboratory.unlockGemsFrame.transform);
            // The gems unlock button is created under the laboratory and at once moved into
            // unlockGemsFrame, where the Find below looks it up.
            Under(laboratory.unlockGemsFrame, laboratory.unlockIncubatorPriceText, Child<Button>(laboratory.transform, "unlockGemsButton"));
            Under(laboratory.panelIncubatorManageHatch, laboratory.hatchButton);
            Under(laboratory.panelIncubatorManageIdle, laboratory.incubatorTimerText, laboratory.eggImage, laboratory.boostButton, laboratory.boostButtonFree, laboratory.putEggButton);
            Under(laboratory.boostButton.gameObject, laboratory.boostPriceText);
            laboratory.unlockButton.onClick.AddListener(laboratory.OnIncubatorUnlockPressed);
            // This relies on the Under call above having moved unlockGemsButton into
            // unlockGemsFrame, since Transform.Find looks among direct children by name.
            laboratory.unlockGemsFrame.transform.Find("unlockGemsButton").GetComponent<Button>().onClick.AddListener(laboratory.OnIncubatorUnlockGemsPressed);
            laboratory.boostButton.onClick.AddListener(laboratory.OnBoostPressed);
            laboratory.boostButtonFree.onClick.AddListener(laboratory.OnBoostFreePressed);
            laboratory.hatchButton.onClick.AddListener(laboratory.OnHatchPressed);
            laboratory.putEggButton.onClick.AddListener(laboratory.OnPutPressed);
            // One empty sprite per BiomeEnum value, keyed by "egg" plus the value's name, for
            // example "eggSWAMP".
            foreach (Evolution.Enums.BiomeEnum biome in System.Enum.GetValues(typeof(Evolution.Enums.BiomeEnum))) game.sprites["egg" + biome] = new Sprite();
            var worlds = new GameObject("WorldSelector").AddComponent<UIWorldSelector>();
            worlds.worldButtons = Children<Button>(worlds.transform, "worldButton", CONST.WORLDS_NUMBER);
            // World buttons count from 1. worldButton0 calls SetCurrentWorld(1), and the copy into
            // world keeps each button's own number.
            for (int i = 0; i < worlds.worldButtons.Length; i++) { int world = i + 1; worlds.worldButtons[i].GetComponent<Button>().onClick.AddListener(() => worlds.SetCurrentWorld(world)); }
            worlds.worldSelectors = Children<Transform>(worlds.transform, "worldSelector", CONST.WORLDS_NUMBER);
            worlds.icoBoostX2 = Children<Transform>(worlds.transform, "icoBoostX2", CONST.WORLDS_NUMBER);
            worlds.icoBoostX2progress = Children<Transform>(worlds.transform, "icoBoostX2progress", CONST.WORLDS_NUMBER);
            var scenery = new GameObject("World3Elements").AddComponent<World3Elements>();
            // Two elements fewer than there are worlds; for example, 7 worlds would give element0
            // to element4.
            scenery.elements = Children<Transform>(scenery.transform, "element", CONST.WORLDS_NUMBER - 2);
            var reset = Inactive<UIResetWorld>("ResetWorld");
            reset.resetButton.onClick.AddListener(reset.OnWorldReset);
            var yes = new GameObject("yesButton").AddComponent<Button>();
            yes.transform.SetParent(reset.confirmPanel.transform);
            // The yes button on the confirm panel calls game.SoftReset directly, while the reset
            // button calls the window's own OnWorldReset.
            yes.onClick.AddListener(game.SoftReset);
            OpenButton("ResetWorldButton", reset.gameObject);
            // kind runs from 0 to the number of ZooCreatureEnum values minus one and is cast
            // straight to the enum, giving one prefab entry per kind in that order.
            game.zooPrefabs.prefabs = Enumerable.Range(0, System.Enum.GetValues(typeof(ZooCreatureEnum)).Length).Select(kind => new Evolution.Models.ZooPrefabs
            {
                world = (ZooCreatureEnum)kind,
                prefab = ZooMob(prefabs.transform, kind),
            }).ToArray();
            // Biomes cycle by the kind's integer value modulo 3. Kinds 0, 3 and 6 get biome value
            // 0, kinds 1 and 4 get 1, and kinds 2 and 5 get 2.
            game.zooPrefabs.biomes = game.zooPrefabs.prefabs.Select(prefab => (Evolution.Enums.BiomeEnum)((int)prefab.world % 3)).ToArray();
            // The zoo clicker button is made under UIEnvironment, stored on
            // GrandManager.ZooManager and hidden until the game shows it.
            GrandManager.ZooManager.ClickerButton = Child<Button>(ui.transform, "ZooClickerButton").gameObject;
            GrandManager.ZooManager.ClickerButton.SetActive(false);
            // The zoo button switches to GameMode.zoo, and the current-zoo button switches back to
            // GameMode.normal.
            ui.ZooButton.AddComponent<Button>().onClick.AddListener(() => game.SwitchGameMode(GameMode.zoo));
            ui.ZooCurrent.AddComponent<Button>().onClick.AddListener(() => game.SwitchGameMode(GameMode.normal));
            // The Ghost and HappyNY templates differ only in name. Each is wrapped as a
            // one-element array.
            game.ghostPrefab = Ghosts(prefabs.transform, "Ghost");
            game.happyNYPrefab = Ghosts(prefabs.transform, "HappyNY");
            var comboLine = new GameObject("ComboLine").AddComponent<ComboLine>();
            comboLine.comboMaxTaps = 10;
            // The combo value text is nested under the combo value object.
            comboLine.comboValueText.transform.SetParent(comboLine.comboValue.transform);
            var coinBoost = Inactive<CoinBoost>("CoinBoost");
            // The coin boost's bonus controller is a separate root object with a bonus value of
            // 100.
            coinBoost.uiBonusController = new GameObject("CoinBonus").AddComponent<BonusCoinBoost>();
            coinBoost.uiBonusController.bonusValue = 100f;
            var gemBoost = Inactive<GemBoost>("GemBoost");
            gemBoost.gameObject.AddComponent<Animator>();
            var evoBoost = Inactive<EvoBoost>("EvoBoost");
            var upgrades = Inactive<UIUpgrade>("Upgrade");
            // UpgradesController's lookup includes inactive objects, so widgets in the epic
            // container, switched off next, can still be found as long as the containers sit under
            // this window.
            upgrades.gameObject.AddComponent<UpgradesController>();
            upgrades.upgradeContainerEpic.SetActive(false);
            // tapPower gets four gem price steps: 5, 10, 20 and 40. Calls that pass no prices,
            // such as upgradeComboLine, give the widget an empty gemCost array.
            Upgrade<UpgradeTap>(upgrades.upgradeContainer, "tapPower", 5, 10, 20, 40);
            Upgrade<UpgradeX10Tap>(upgrades.upgradeContainer, "upgradex10chance", 10, 20, 40);
            Upgrade<UpgradeComboLine>(upgrades.upgradeContainer, "upgradeComboLine");
            Upgrade<UpgradeComboMult>(upgrades.upgradeContainer, "upgradeComboMult");
            var merger = Upgrade<UpgradeMerger>(upgrades.upgradeContainer, "merger", 1000000, 2000000, 3000000);
            // Each of the merger's three steps has a cost multiplier of 5.
            merger.costMultiplier = new[] { 5f, 5f, 5f };
            Upgrade<UpgradeCost>(upgrades.upgradeContainer, "upgradeCost", 10, 20, 40);
            Upgrade<UpgradePig>(upgrades.upgradeContainer, "piggyBank", 10, 20);
            Upgrade<UpgradePigValue>(upgrades.upgradeContainer, "upgradePigValue", 10, 20);
            Upgrade<UpgradeEggSpawn>(upgrades.upgradeContainer, "eggSpawn");
            foreach (var world in new[] { typeof(UpgradeWorld1), typeof(UpgradeWorld2), typeof(UpgradeWorld3), typeof(UpgradeWorld4), typeof(UpgradeWorld5), typeof(UpgradeWorld6), typeof(UpgradeWorld7) })
                Upgrade<UIBuyUpgradeWidget>(upgrades.upgradeContainer, "u" + world.Name.Substring(1), world, 5, 10);
            Upgrade<UpgradeWorldCapacity>(upgrades.upgradeContainer, "upgradeWorldCapacity", 5, 10, 20);
            // Five price steps of 1, multiplied by 1 to 5. Upgrade returns the typed widget, so
            // costMultiplier is set in the same statement.
            Upgrade<UpgradeDNABonus>(upgrades.upgradeContainerEpic, "upgradeDNABonus", 1, 1, 1, 1, 1).costMultiplier = new[] { 1f, 2f, 3f, 4f, 5f };
            Upgrade<UpgradeDNADrop>(upgrades.upgradeContainerEpic, "upgradeDNADrop", 1, 1, 1, 1, 1).costMultiplier = new[] { 1f, 2f, 3f, 4f, 5f };
            var eggQuality = Upgrade<UpgradeEggQuality>(upgrades.upgradeContainerEpic, "eggQuality");
            eggQuality._percentCost = new[] { 1, 2, 3 };
            eggQuality._amountCost = new[] { 10, 20, 40 };
            // UpgradeEggQuality declares its own thisButton array, which hides the base Button.
            // The cast reads the base button that Upgrade wired and wraps it as the array's only
            // entry.
            eggQuality.thisButton = new[] { ((UIBuyUpgradeWidget)eggQuality).thisButton };
            Upgrade<UpgradeEggQualityEpic>(upgrades.upgradeContainerEpic, "eggQualityEpic");
            OpenButton("UpgradeButton", upgrades.gameObject);
            var x2 = Inactive<UIX2Window>("X2");
            x2.gemCost = 20;
            OpenButton("X2Button", x2.gameObject);
            OpenButton("MergerSpeedupButton", Inactive<UIMergerSpeedup>("MergerSpeedup").gameObject);
            // The gem vault's cap starts at 100 with an add of 50, and its bonus starts at 1 with
            // an add of 1.
            game.GEM_VAULT_CAP_START = 100;
            game.GEM_VAULT_CAP_ADD = 50;
            game.GEM_VAULT_BONUS_START = 1;
            game.GEM_VAULT_BONUS_ADD = 1;
            var vault = Inactive<UIGemVault>("GemVault");
            vault.buyButton.onClick.AddListener(vault.OnBuyButtonPressed);
            OpenButton("GemVaultButton", vault.gameObject);
            ui.newAlien.gemReward = 5;
            // One evo image slot per ZooCreatureEnum value, all left null.
            ui.newAlien.evoImages = new Sprite[System.Enum.GetValues(typeof(ZooCreatureEnum)).Length];
            Inactive<UIMessageAlienNoMerge>("AlienNoMerge").transform.SetParent(ui.transform);
            // Two regular quests in list order, each pairing a task type and target with a reward.
            // For example, Merger asks for 3 merges and pays 5 gems.
            game.questManager.questData = new System.Collections.Generic.List<QuestStruct>
            {
                new QuestStruct { name = "Hatcher", description = "Tap the egg 5 times", taskType = TaskType.eggs, taskValue = 5, rewardType = RewardType.coins, reward = 100 },
                new QuestStruct { name = "Merger", description = "Merge 3 times", taskType = TaskType.merge, taskValue = 3, rewardType = RewardType.gems, reward = 5 },
            };
            // The endless list holds one quest: earn 1000 coins for 10 gems.
            game.questManager.questDataEndless = new System.Collections.Generic.List<QuestStruct>
            {
                new QuestStruct { name = "Collector", description = "Earn 1000 coins", taskType = TaskType.coins, taskValue = 1000, rewardType = RewardType.gems, reward = 10 },
            };
            var trophies = Inactive<UIMessageTrophy>("Trophies");
            trophies.trophyWidget.gameObject.SetActive(false);
            // The trophy widget stays hidden, and the object its _uiTrophy field points at is
            // destroyed.
            Object.Destroy(trophies.trophyWidget._uiTrophy.gameObject);
            // trophyButton is looked up by name under the quest manager, so it must already exist
            // there when this line runs. The same applies to questButton below.
            game.questManager.transform.Find("trophyButton").gameObject.AddComponent<Button>().onClick.AddListener(() => trophies.gameObject.SetActive(true));
            var quest = Inactive<UIMessageQuest>("Quest");
            quest.rewardButton.AddComponent<Button>().onClick.AddListener(quest.OnGetRewardPressed);
            game.questManager.transform.Find("questButton").gameObject.AddComponent<Button>().onClick.AddListener(() => quest.gameObject.SetActive(true));
            OfferBanner("OfferStarterButton", Inactive<UIOfferStarter>("OfferStarter").gameObject);
            // OfferBanner returns the banner so that isWeekly can be set on the weekly one only.
            OfferBanner("OfferWeeklyButton", Inactive<UIOfferWeekly>("OfferWeekly").gameObject).isWeekly = true;
            // The alien biomes' research window and the lab upgrades (rows: save slot, step a level, prices in alien DNA and gems).
            var research = Inactive<UIResearchAlien>("ResearchAlien");
            research.biomeButtons = Children<Button>(research.transform, "biomeButton", 3).Select(button => button.GetComponent<Button>()).ToArray();
            research.biomeContainers = Children<Transform>(research.transform, "biomeContainer", 3);
            research.biomeUpgradeButton.gameObject.AddComponent<RectTransform>();
            research.biomeUpgradeButton.onClick.AddListener(research.OnLevelUpPressed);
            // The copy into biome gives each tab button its own index, from 0 to 2.
            for (int i = 0; i < 3; i++) { int biome = i; research.biomeButtons[i].onClick.AddListener(() => research.OnSwitchButton(biome)); }
            research.upgradeCostGemsText.transform.SetParent(research.biomeUpgradeButton.transform);
            research.upgradeCostText.transform.SetParent(research.biomeUpgradeButton.transform);
            research.hatchedText.transform.SetParent(research.frameUpgrade.transform);
            // The gems cost text gets its own Button, which calls OnLevelUpGemsPressed separately
            // from the plain level-up button.
            research.upgradeCostGemsText.gameObject.AddComponent<Button>().onClick.AddListener(research.OnLevelUpGemsPressed);
            OpenButton("BiomesButton", research.gameObject);
            var labUpgrades = Inactive<UIBaseWindow>("LabUpgrades");
            // A local function, so it can reach labUpgrades. The row is named after T unless a
            // name is given, and maxLevel is the count of cost steps, so three prices give three
            // levels.
            T LabUpgrade<T>(string slot, float step, int[] cost, int[] gemCost, string name = null) where T : LabUpgradeBase
            {
                var row = Child<T>(labUpgrades.transform, name ?? typeof(T).Name);
                (row.upgradeName, row.upgradeValue, row.cost, row.gemCost, row.maxLevel) = (slot, step, cost, gemCost, cost.Length);
                row.buyButton.onClick.AddListener(row.OnUpgradePressed);
                row.buyGemsButton.onClick.AddListener(row.OnUpgradeGemsPressed);
                return row;
            }
            // Three incubation-speed rows, one per biome, named
            // LabUpgradeBoostIncubationSpeedSWAMP, DESERT and GRASS so the names differ. All three
            // share the slot labUpgradeIncubationTime and a step of 0.1.
            foreach (Evolution.Enums.BiomeEnum biome in new[] { Evolution.Enums.BiomeEnum.SWAMP, Evolution.Enums.BiomeEnum.DESERT, Evolution.Enums.BiomeEnum.GRASS })
                LabUpgrade<LabUpgradeBoostIncubationSpeed>("labUpgradeIncubationTime", 0.1f, new[] { 50, 200, 1000 }, new[] { 20, 50, 100 }, "LabUpgradeBoostIncubationSpeed" + biome).biomeType = biome;
            LabUpgrade<LabUpgradeShuttleFuel>("labUpgradeShuttleFuel", 0.1f, new[] { 100, 500, 2500 }, new[] { 20, 50, 100 });
            LabUpgrade<LabUpgradeShuttleSpeed>("labUpgradeShuttleSpeed", 0.25f, new[] { 100, 500, 2500 }, new[] { 20, 50, 100 });
            LabUpgrade<LabUpgradeADNKIncome>("labUpgradeADNKIncome", 1f, new[] { 100, 500, 2500 }, new[] { 20, 50, 100 });
            LabUpgrade<LabUpgradeGoldIncome>("labUpgradeGoldIncome", 1f, new[] { 100, 500, 2500 }, new[] { 20, 50, 100 });
            LabUpgrade<LabUpgradeLowerPrice>("labUpgradeLowerPrice", 1f, new[] { 100, 500, 2500 }, new[] { 20, 50, 100 });
            LabUpgrade<LabUpgradeCheaperResearch>("labUpgradeCheaperResearch", 0.1f, new[] { 100, 500, 2500 }, new[] { 20, 50, 100 });
            // Collected only after every row exists. The true argument includes the rows although
            // their window is still inactive.
            lab.labUpgrades = labUpgrades.GetComponentsInChildren<LabUpgradeBase>(true);
            OpenButton("LabUpgradesButton", labUpgrades.gameObject);
            // The lab upgrades are the laboratory's: their window and its button stand in it.
            labUpgrades.transform.SetParent(ui.laboratory.transform);
            // Finds by name the button that OpenButton made at the root, since OpenButton does not
            // return it.
            GameObject.Find("LabUpgradesButton").transform.SetParent(ui.laboratory.transform);
            var shuttle = Inactive<UIShuttle>("Shuttle");
            // The stages animator is moved under a new stages child. The stage widgets are made
            // under that child next.
            shuttle.shuttleStagesAnimator.transform.SetParent(Child<Transform>(shuttle.transform, "stages"));
            shuttle.flightProgressBar.transform.SetParent(shuttle.flightProgressPanel.transform);
            // Nine stage widgets in three groups: i / 3 + 1 gives stageId 1 for widgets 0 to 2,
            // stageId 2 for 3 to 5 and stageId 3 for 6 to 8.
            shuttle.stageWidgets = Children<ShuttleStageWidget>(shuttle.shuttleStagesAnimator.transform.parent, "stageWidget", 9).Select((widget, i) => { widget.GetComponent<ShuttleStageWidget>().stageId = i / 3 + 1; return widget.GetComponent<ShuttleStageWidget>(); }).ToArray();
            shuttle.stageButtons = Children<Button>(shuttle.transform, "stageButton", 9);
            // The buttons use the same grouping, so buttons 3, 4 and 5 all call
            // OnConstructionClick(2).
            for (int i = 0; i < 9; i++) { int stage = i / 3 + 1; shuttle.stageButtons[i].GetComponent<Button>().onClick.AddListener(() => shuttle.OnConstructionClick(stage)); }
            shuttle.crewWidgets = Children<UICrewWidget>(shuttle.transform, "crew", 3).Select(crew => crew.GetComponent<UICrewWidget>()).ToArray();
            shuttle.branchProgressCurrent = Children<Text>(shuttle.constructionPanel.transform, "branchProgressCurrent", 3).Select(text => text.GetComponent<Text>()).ToArray();
            shuttle.branchProgressTarget = Children<Text>(shuttle.constructionPanel.transform, "branchProgressTarget", 3).Select(text => text.GetComponent<Text>()).ToArray();
            // Every shuttle panel starts off, so opening the window shows none of them until the
            // shuttle's own code switches one on.
            foreach (GameObject panel in new[] { shuttle.constructionPanel, shuttle.prepairingPanel, shuttle.spacePanel, shuttle.shuttleParent.gameObject, shuttle.flightCompletePanel, shuttle.takeCargoPanel })
                panel.SetActive(false);
            shuttle.buttonFinishInstant.AddComponent<Button>().onClick.AddListener(shuttle.OnFinishInstantPressed);
            shuttle.buttonFinishInstant.transform.SetParent(shuttle.constructionPanel.transform);
            shuttle.buttonFinishInstantText.transform.SetParent(shuttle.buttonFinishInstant.transform);
            Child<Button>(shuttle.constructionPanel.transform, "finishStageButton").onClick.AddListener(shuttle.OnFinishStageClick);
            shuttle.launchButton.onClick.AddListener(shuttle.OnLaunchPressed);
            Child<Button>(shuttle.transform, "completeExpeditionButton").onClick.AddListener(shuttle.OnCompleteExpeditionPressed);
            Child<Button>(shuttle.takeCargoPanel.transform, "takeCargoButton").onClick.AddListener(shuttle.OnTakeCargoPressed);
            shuttle.closeButton.AddComponent<Button>().onClick.AddListener(shuttle.CloseWindow);
            // The warp panel is a hidden child of the modal manager. The warp buttons, the
            // free-warp button and the gems text are moved into it.
            var warp = Child<Transform>(modals.transform, "ShuttleWarp").gameObject;
            warp.SetActive(false);
            foreach (Component part in new Component[] { shuttle.WarpADButton, shuttle.WarpGemsButton, shuttle.warpFreeButton.transform, shuttle.WarpGemsButtonText })
                part.transform.SetParent(warp.transform);
            shuttle.flightADBoostInfo.transform.SetParent(shuttle.WarpADButton.transform);
            shuttle.WarpADButton.onClick.AddListener(shuttle.OnWarpAdPressed);
            shuttle.WarpGemsButton.onClick.AddListener(shuttle.OnWarpGemsPressed);
            shuttle.warpFreeButton.AddComponent<Button>().onClick.AddListener(shuttle.OnWarpFreePressed);
            OpenButton("ShuttleButton", shuttle.gameObject);
            // The three boosts are activated only now, after worldBounds points at the spawn field
            // set up above.
            foreach (BoostEntity boost in new BoostEntity[] { coinBoost, gemBoost, evoBoost })
            {
                boost.worldBounds = game.spawnBounds;
                boost.gameObject.SetActive(true);
            }
        }

        /// <summary>The planet: its controller with its HUD, the DNA bank, the kitty and the creature prefabs.</summary>
        private static void BuildPlanet()
        {
            new GameObject("Main Camera").AddComponent<Camera>();
            new GameObject("DNABank").AddComponent<DNABankSelector>();
            // The kitty model starts hidden, with a Kitty_Movement_Rand child. Its tutorial
            // bubble, holding a text child, starts hidden too.
            var kitty = new GameObject("UIKitty").AddComponent<UIKitty>();
            kitty.KittyModel.SetActive(false);
            Child<Kitty_Movement_Rand>(kitty.KittyModel.transform, "Kitty");
            var bubble = Child<Transform>(kitty.transform, "BubbleTutor").gameObject;
            Child<Text>(bubble.transform, "text");
            bubble.SetActive(false);
            var prefabs = new GameObject("Prefabs");
            prefabs.SetActive(false);
            var planet = new GameObject("GameControllerPlanet").AddComponent<GameControllerPlanet>();
            Child<UIIngamePlanet>(planet.transform, "UIPlanetIngame");
            // Made in the order left, right, top, so worldBounds[0], [1] and [2] below are those
            // three sides.
            planet.worldBounds = new[] { "left", "right", "top" }.Select(side => Child<Collider2D>(planet.transform, side)).ToArray();
            // Thin walls 0.2 thick frame x from -2.5 to 2.5: the side walls span y from -4 to 4
            // and the top sits at y = 4. No bottom wall is made.
            planet.worldBounds[0].bounds = new Bounds { center = new Vector3(-2.5f, 0f, 0f), extents = new Vector3(0.1f, 4f, 0f) };
            planet.worldBounds[1].bounds = new Bounds { center = new Vector3(2.5f, 0f, 0f), extents = new Vector3(0.1f, 4f, 0f) };
            planet.worldBounds[2].bounds = new Bounds { center = new Vector3(0f, 4f, 0f), extents = new Vector3(2.5f, 0.1f, 0f) };
            // Ten prefabs, Creature1 to Creature10, each with a level equal to its number. The
            // Main scene's creatures are numbered from 0 instead.
            planet.creaturesPrefab = Enumerable.Range(1, 10).Select(level =>
            {
                var creature = Child<Creature>(prefabs.transform, "Creature" + level);
                creature.level = level;
                return creature.gameObject;
            }).ToArray();
            planet.unlockCost = new float[] { 0, 50, 300, 1000, 3000, 4000, 10000, 30000, 300000, 100000 };
            // From 80 on, each price is four times the one before: 80, 320, 1280 and so on up to
            // 327680.
            planet.priceCost = new float[] { 1, 5, 10, 80, 320, 1280, 5120, 20480, 81920, 327680 };
            planet.creaturesArray = new System.Collections.Generic.List<GameObject>();
        }

        /// <summary>A child of that name with a T.</summary>
        private static T Child<T>(Transform parent, string name) where T : Component
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent);
            // A GameObject already carries a Transform, so for T = Transform the existing one is
            // returned instead of adding another. The cast passes through Component because C#
            // will not convert Transform to the type parameter directly.
            return typeof(T) == typeof(Transform) ? (T)(Component)child.transform : child.AddComponent<T>();
        }

        /// <summary>Children named name0, name1, ... each with a T, as a scene's array of them.</summary>
        private static GameObject[] Children<T>(Transform parent, string name, int count) where T : Component =>
            Enumerable.Range(0, count).Select(i => Child<T>(parent, name + i).gameObject).ToArray();

        /// <summary>A ghost prefab: it flies for 10 s.</summary>
        private static GameObject[] Ghosts(Transform assets, string name)
        {
            var mover = Child<GhostMover>(assets, name);
            // Both the Ghost and HappyNY templates get this life and this sound name.
            mover.timeLife = 10f;
            mover.soundName = "ghost";
            return new[] { mover.gameObject };
        }

        /// <summary>
        /// A zoo creature's prefab, one per kind (ZooMob1, ZooMob2, ...): a mob of that size on the zoo
        /// map, an alien of that kind in the lab, earning 5 DNA a second.
        /// </summary>
        private static GameObject ZooMob(Transform assets, int kind)
        {
            // kind counts from 0 but the name from 1, so kind 0 gives ZooMob1. The kind is stored
            // on both the model and its typed model.
            var mob = Child<ZooMover>(assets, "ZooMob" + (kind + 1));
            mob.gameObject.AddComponent<Evolution.Managers.Zoo.ZooController>().zooCreatureModel = new Evolution.Models.ZooCreatureModel
            {
                type = (ZooCreatureEnum)kind,
                CreatureTypedModel = new Evolution.Models.CreatureTypedModel { zooCreatureEnum = (ZooCreatureEnum)kind, DNAClickValue = 5f },
            };
            return mob.gameObject;
        }

        /// <summary>The children moved under a parent, as the scene nests them.</summary>
        private static void Under(GameObject parent, params Component[] children)
        {
            // Children are moved by their transforms, so any component of a child, such as a Text,
            // Button or Image, can be passed.
            foreach (Component child in children) child.transform.SetParent(parent.transform);
        }

        /// <summary>A button that opens a window.</summary>
        private static void OpenButton(string name, GameObject window) =>
            new GameObject(name).AddComponent<Button>().onClick.AddListener(() => window.SetActive(true));

        /// <summary>A limited-offer banner whose tap opens its offer's window.</summary>
        private static UILimitedOffer OfferBanner(string name, GameObject window)
        {
            // The banner carries its own Button, so a tap goes to the banner's OnPressed with the
            // window stored in offerWindow.
            var banner = new GameObject(name).AddComponent<UILimitedOffer>();
            banner.offerWindow = window;
            banner.gameObject.AddComponent<Button>().onClick.AddListener(banner.OnPressed);
            return banner;
        }

        /// <summary>
        /// An object the scene holds inactive: a window until the game or its button opens it, or an
        /// object whose settings its OnEnable reads.
        /// </summary>
        private static T Inactive<T>(string name) where T : Component
        {
            var window = new GameObject(name);
            // Deactivated before AddComponent, so the component is attached to an object that is
            // already inactive.
            window.SetActive(false);
            return window.AddComponent<T>();
        }

        /// <summary>
        /// An upgrade widget in a panel's container: its UpgradesStruct slot, its price steps in
        /// gems, and its button buying it.
        /// </summary>
        private static T Upgrade<T>(GameObject container, string slot, params int[] gemCost) where T : UIBuyUpgradeWidget =>
            Upgrade<T>(container, slot, typeof(T), gemCost);

        private static T Upgrade<T>(GameObject container, string slot, System.Type type, params int[] gemCost) where T : UIBuyUpgradeWidget
        {
            // AddComponent(type) may add a subclass of T, as UpgradeWorld1 is for
            // UIBuyUpgradeWidget. The cast to T throws if type does not derive from T.
            var widget = (T)new GameObject(type.Name).AddComponent(type);
            widget.transform.SetParent(container.transform);
            widget._upgradeType = slot;
            widget.gemCost = gemCost;
            // thisButton is read straight after the component is added, so the component must
            // already hold a Button by then.
            widget.thisButton.onClick.AddListener(widget.ApplyUpgrade);
            return widget;
        }

        /// <summary>The creature prefabs, one per level, as assets kept out of the running scene.</summary>
        private static GameObject[] Creatures(Transform assets, int count, Collider2D field) => Enumerable.Range(0, count).Select(level =>
        {
            // Names start at Creature0. Every prefab holds the same Collider2D, so later changes
            // to its bounds reach all of them.
            var creature = Child<CreatureMover>(assets, "Creature" + level);
            creature.worldBounds = field;
            return creature.gameObject;
        }).ToArray();
    }
}
