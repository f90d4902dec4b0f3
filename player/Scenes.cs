// The scenes of the build, as the scene files would hold them: one line per object or setting, no art.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Player
{
    public static class Scenes
    {
        public static void Register()
        {
            SceneManager.RegisterBuilder(0, "Loader", BuildLoader);
            SceneManager.RegisterBuilder(1, "Main", BuildMain);
        }

        private static void BuildLoader()
        {
            new GameObject("GameLoader").AddComponent<GameLoader>();
            new GameObject("IntroPlayer").AddComponent<IntroPlayer>();
        }

        private static void BuildMain()
        {
            new GameObject("AnalyticsManager").AddComponent<AnalyticsManager>();
            var ui = Window<UIEnvironment>("UIEnvironment");
            ui.developerPanel.SetActive(false);
            ui.rateUs.gameObject.SetActive(false);
            ui.noVideo.gameObject.SetActive(false);
            ui.gameObject.SetActive(true);
            var settings = Window<UISettings>("Settings");
            settings.cheatPanel.SetActive(false);
            settings.soundSlider.maxValue = settings.musicSlider.maxValue = 100f;
            settings.soundToggle.onValueChanged.AddListener(on => settings.OnSoundToggleClick());
            settings.musicToggle.onValueChanged.AddListener(on => settings.OnMusicToggleClick());
            settings.soundSlider.onValueChanged.AddListener(value => settings.OnSoundSliderChanged());
            settings.musicSlider.onValueChanged.AddListener(value => settings.OnMusicSliderChanged());
            OpenButton("SettingsButton", settings.gameObject);
            var ads = new GameObject("AdManager").AddComponent<AdManager>();
            ads.adGCDTimer = ads.adGCD;
            new GameObject("RewardsManager").AddComponent<RewardsManager>();
            new GameObject("Offerwall").AddComponent<mobages.OfferwallController>();
            var videoButton = new GameObject("VideoButton").AddComponent<RewardVideoButtonWidget>();
            videoButton.cooldownText.transform.SetParent(videoButton.cooldownWidget.transform);
            var freeGems = Window<UIMessageGetReward>("FreeGems");
            new GameObject("FreeGemsButton").AddComponent<Button>().onClick.AddListener(() => { freeGems.Init(10f); freeGems.gameObject.SetActive(true); });
            OpenButton("ShareLinkButton", Window<UIMessageGetRewardShareLink>("ShareLink").gameObject);
            OpenButton("NoVideoRewardButton", Window<UIMessageNoVideoReward>("NoVideoReward").gameObject);
            OpenButton("InterstitialRewardButton", Window<UIInterstitialReward>("InterstitialReward").gameObject);
            var videoOffer = Window<UIVideoOffer>("VideoOffer");
            videoOffer.gemsMin = 5;
            videoOffer.gemsMax = 10;
            OpenButton("VideoOfferButton", videoOffer.gameObject);
            var safeArea = new GameObject("SafeArea");
            safeArea.AddComponent<RectTransform>();
            safeArea.AddComponent<UISafeArea>();
            new GameObject("Main Camera").AddComponent<Camera>();
            var prefabs = new GameObject("Prefabs");
            prefabs.SetActive(false);
            var game = new GameObject("GameController").AddComponent<GameController>();
            game.creaturesPrefab = game.creaturesPrefabCulture = game.creaturesPrefabWar = Creatures(prefabs.transform, 30, game.spawnBounds);
            game.creaturesPrefab_Skin = game.creaturesPrefabCulture_Skin = game.creaturesPrefabWar_Skin = Creatures(prefabs.transform, 1, game.spawnBounds);
            game.evosIncome = Enumerable.Range(0, 30).Select(level => (float)level).ToArray();
            game.spawnBounds.bounds = new Bounds { center = new Vector3(0f, 0f, 0f), extents = new Vector3(2.5f, 4f, 0f) };
            game.BUY_EVO_MULTIPLIER = new float[10];
            game.AUTOSAVE_COOLDOWN = 60f;
            game.GOLD_DNA_MULTIPLIER = 10;
            game._uiIngame.shopWindow.SetActive(false);
        }

        /// <summary>A button that opens a window.</summary>
        private static void OpenButton(string name, GameObject window) =>
            new GameObject(name).AddComponent<Button>().onClick.AddListener(() => window.SetActive(true));

        /// <summary>A window as the scene holds it: inactive until the game or its button opens it.</summary>
        private static T Window<T>(string name) where T : Component
        {
            var window = new GameObject(name);
            window.SetActive(false);
            return window.AddComponent<T>();
        }

        /// <summary>The creature prefabs, one per level, as assets kept out of the running scene.</summary>
        private static GameObject[] Creatures(Transform assets, int count, Collider2D field) => Enumerable.Range(0, count).Select(level =>
        {
            var creature = new GameObject("Creature" + level);
            creature.transform.SetParent(assets);
            creature.AddComponent<CreatureMover>().worldBounds = field;
            return creature;
        }).ToArray();
    }
}
