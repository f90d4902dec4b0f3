/*
 * Drives the settings window, audio, localization, the rate-us dialog, the back-key window stack,
 * the safe area and the announcement windows in the main scene. Music finds the track object with
 * GameObject.Find, which sees only active objects.
 */
using System.Reflection;
using Evolution.Models;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Evolution.Tests
{
    public class SettingsTests : Game
    {
        public SettingsTests()
        {
            Launch();
            EnterMainScene();
        }

        private static PersistentData Data => PersistentData.Instance;

        private static AudioSource Music(string track) => GameObject.Find(track).GetComponent<AudioSource>();

        [Fact]
        public void SettingsChangeSoundMusicAndLanguageAndKeepThemForTheNextStart()
        {
            // The tutorial is marked finished so that the quit below saves the settings.
            Data.tutorialStep = TutorialStep.finish;
            Run("SettingsButton OnPointerClick");
            Assert.Contains("Settings/locRegion: English", Run("look Settings"));
            Assert.Contains("Settings/versionText: 1.0", Run("look Settings"));

            Run("Settings/soundToggle OnPointerClick");
            // The slider value 30 is stored as musicVolume 0.3, which the asserts compare to three
            // decimal places.
            Run("Settings/musicSlider set_value 30");
            Run("Settings SetLocRu");
            Assert.Contains("Settings/locRegion: Русский", Run("look Settings"));
            Run("Settings OnCopyIdButtonPressed");
            // The copy-id button must put "0" on the clipboard; the buffer is read through
            // reflection as a non-public static property.
            Assert.Equal("0", typeof(GUIUtility).GetProperty("systemCopyBuffer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            Run("key Escape");
            Assert.Null(GameObject.Find("Settings"));

            // After a quit and relaunch, every choice must come back: sound muted with its toggle
            // off, music at 0.3 on bgm_0, and the Russian locale.
            Host.Quit();
            Launch();
            EnterMainScene();
            Assert.True(Data.soundMuted);
            Assert.Equal(0.3f, Data.musicVolume, 3);
            Assert.Equal(LocaleType.RU, Data.locSetup);
            Assert.Equal(0.3f, Music("bgm_0").volume, 3);
            Run("SettingsButton OnPointerClick");
            Assert.False(GameObject.Find("Settings/soundToggle").GetComponent<Toggle>().isOn);
            Assert.Contains("Settings/locRegion: Русский", Run("look Settings"));
        }

        [Fact]
        public void TheWorldsMusicPlaysAtItsVolumeAndStopsSoundingWhenMuted()
        {
            AudioSource music = Music("bgm_0");
            Assert.True(music.isPlaying);
            Assert.True(music.loop);
            // The world's track bgm_0 plays looped at full volume; turning music off drops it to 0
            // and sets musicMuted.
            Assert.Equal(1f, music.volume);

            Run("SettingsButton OnPointerClick");
            Run("Settings/musicToggle OnPointerClick");
            Assert.Equal(0f, music.volume);
            Assert.True(Data.musicMuted);
        }

        [Fact]
        public void SoundEffectsPlayAtTheSavedVolumeAndNotAtAllWhenMuted()
        {
            Data.soundVolume = 0.5f;
            // Each effect plays on an object named after its SFX value, at soundVolume. When sound
            // is muted, no object is created for melt.
            AudioController.PlaySfx(AudioController.SFX.weld.ToString());
            Assert.Equal(0.5f, GameObject.Find("weld").GetComponent<AudioSource>().volume);

            Data.soundMuted = true;
            AudioController.PlaySfx(AudioController.SFX.melt.ToString());
            Assert.Null(GameObject.Find("melt"));
        }

        [Fact]
        public void SettingsResetTheSaveAndUnlockTheCheatPanelAfterFiveTaps()
        {
            Data.Coins = 10f;
            Run("SettingsButton OnPointerClick");
            Run("Settings OnResetSaveButtonPressed");
            Assert.Equal(0f, Data.Coins);

            // Four taps leave the cheat panel hidden; the fifth opens it.
            for (int i = 0; i < 4; i++) Run("Settings OnCheatsEnablerClick");
            Assert.Null(GameObject.Find("Settings/cheatPanel"));
            Run("Settings OnCheatsEnablerClick");
            Assert.NotNull(GameObject.Find("Settings/cheatPanel"));
        }

        [Fact]
        public void RateUsOpensTheStorePageOnceAndIsNotAskedAgain()
        {
            // Rating opens the store page for this app's identifier, sets isRateUs and closes the
            // dialog. Once the game is rated, asking again shows nothing.
            Run("GameController showRateUs");
            Run("UIEnvironment/rateUs OnRateClick");
            Assert.Equal("http://play.google.com/store/apps/details?id=" + Application.identifier, Application.openedURL);
            Assert.True(Data.isRateUs);
            Assert.Null(GameObject.Find("UIEnvironment/rateUs"));

            Run("GameController showRateUs");
            Assert.Null(GameObject.Find("UIEnvironment/rateUs"));
        }

        [Fact]
        public void BackClosesOnlyTheWindowOnTop()
        {
            Run("SettingsButton OnPointerClick");
            // The rate-us dialog opens on top of settings, so the first Escape closes only the
            // dialog and leaves settings open. After the dialog is closed with Later, Escape
            // closes settings.
            Run("GameController showRateUs");
            Run("key Escape");
            Assert.NotNull(GameObject.Find("Settings"));

            Run("UIEnvironment/rateUs OnLaterClick");
            Run("key Escape");
            Assert.Null(GameObject.Find("Settings"));
        }

        [Fact]
        public void TextsComeInTheChosenLanguageWithEnglishWhereItHasNone()
        {
            // The German language name resolves. Under Japanese, the test expects "ID" and
            // "Creature 7" to come back as passed in.
            Assert.Equal("Deutsch", Localizator.GetLoc("Loc_Language_DE"));
            Data.locSetup = LocaleType.JA;
            Assert.Equal("ID", Localizator.GetLoc("ID"));
            Assert.Equal("Creature 7", Localizator.GetLoc("Creature 7"));
        }

        [Fact]
        public void TheSafeAreaPanelSpansTheScreenBelowTheNotch()
        {
            // The safe area is set before UISafeArea is added and restored right after, so the
            // anchors must be computed when the component is added. With a 1920-pixel screen,
            // anchorMax.y is 1 - 96/1920 = 0.95.
            Screen.safeArea = new Rect(0f, 0f, Screen.width, Screen.height - 96f);
            var panel = new GameObject("Panel");
            RectTransform rect = panel.AddComponent<RectTransform>();
            panel.AddComponent<UISafeArea>();
            Screen.safeArea = new Rect(0f, 0f, Screen.width, Screen.height);

            Assert.Equal(0f, rect.anchorMin.y);
            Assert.Equal(1f - 96f / Screen.height, rect.anchorMax.y, 4);
            Assert.Equal(1f, rect.anchorMax.x);
        }

        [Fact]
        public void FirstCreaturesErasAndAliensAreAnnouncedWithTheirGemsAndTheOffersSellOnlyPaid()
        {
            for (int merge = 0; merge < 2; merge++)
            {
                MergeThreeOfLevelOne();
                // The first merge announces Creature 2 with the next-world icon shown; the second
                // merge announces nothing.
                if (merge == 0) Assert.Equal(("Creature 2", true), (Child("UIEnvironment", "newEvo/evoNameText").GetComponent<Text>().text, Child("UIEnvironment", "newEvo/iconWorldNext/world1").activeSelf));
                else Assert.Null(GameObject.Find("UIEnvironment/newEvo"));
                Run("UIEnvironment/newEvo CloseWindow");
            }
            // Two merges give 2 gems in total, unlock Creature 2 and set evoMaxLevel to 2.
            Assert.Equal(2, Data.gems);
            Assert.Equal((true, 2), (Data.creaturesUnlocked[2], Data.evoMaxLevel));

            // Entering world 3 announces era 3. Moving to world 2 afterwards shows no era window.
            Run("WorldSelector SetCurrentWorld 3");
            Assert.Contains("newEra/eraNameText: Era 3", Run("look UIEnvironment/newEra"));
            Run("UIEnvironment/newEra CloseWindow");
            Run("WorldSelector SetCurrentWorld 2");
            Assert.Null(GameObject.Find("UIEnvironment/newEra"));

            var alien = Child("UIEnvironment", "newAlien").GetComponent<UINewAlien>();
            alien.SetImage(Evolution.Enums.ZooCreatureEnum.unicorn);
            alien.CloseWindow();
            // Closing the alien window after showing the unicorn adds 5 gems, from 2 to 7.
            Assert.Equal(("unicorn", 7), (alien.evoNameText.text, Data.gems));

            var noMerge = Child("UIEnvironment", "AlienNoMerge").GetComponent<UIMessageAlienNoMerge>();
            noMerge.Show();
            // Goto moves the camera to the incubator within a second and hides the message.
            noMerge.OnGotoPressed();
            Run("wait 1");
            Assert.Equal((LabController.instance.incubatorPos.position, false), (Camera.main.transform.position, noMerge.gameObject.activeSelf));

            // The starter buy is unpaid and grants nothing; the paid weekly pack adds 1000 gems,
            // from 7 to 1007.
            Run("OfferStarterButton OnPointerClick");
            Assert.Contains("OfferStarter/buyButtonText: $4.99", Run("look OfferStarter"));
            Run("OfferStarter OnBuyButtonPressed");
            UnityEngine.Purchasing.UnityPurchasing.PayNextPurchase();
            Run("OfferWeeklyButton OnPointerClick");
            Run("OfferWeekly OnBuyButtonPressed");
            Assert.Equal(1007, Data.gems);
        }
    }
}
