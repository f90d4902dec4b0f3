/*
 * Checks the loading scene: its progress, version and language logo, the play and sign-in buttons,
 * account linking and the intro music. The constructor launches the app without entering the main
 * scene and counts each load of build index 1, so a test can tell whether and how often the main
 * scene was entered.
 */
using System.Globalization;
using games.my.mrgs;
using StandIns;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Evolution.Tests
{
    public class LoaderTests : Game
    {
        private int mainSceneLoads;

        public LoaderTests()
        {
            Launch();
            // Subscribed after Launch, so only loads caused by the test's own steps are counted.
            SceneManager.sceneLoaded += (scene, mode) => { if (scene.buildIndex == 1) mainSceneLoads++; };
        }

        [Fact]
        public void LoadingScreenShowsProgressVersionAndLanguageLogo()
        {
            // After 0.05 seconds the progress reads 33% and the English logo shows; a Ukrainian UI
            // culture and a relaunch switch to the RU logo.
            Run("wait 0.05");
            string screen = Run("look GameLoader");
            Assert.Contains("GameLoader/progressText: Loading...33%", screen);
            Assert.Contains("GameLoader/versionText: " + Application.version, screen);
            Assert.True(Child("GameLoader", "logo_EN").activeSelf);
            Assert.False(Child("GameLoader", "logo_RU").activeSelf);

            CultureInfo.CurrentUICulture = new CultureInfo("uk-UA");
            Launch();
            Assert.True(Child("GameLoader", "logo_RU").activeSelf);
            Assert.False(Child("GameLoader", "logo_EN").activeSelf);
        }

        [Fact]
        public void PlayButtonEntersTheMainSceneOnce()
        {
            // The play buttons replace the splash only after a second, with no main scene loaded
            // yet; Play then loads it exactly once and removes the loader.
            Assert.False(Child("GameLoader", "uiPlayButtons").activeSelf);
            Run("wait 1");
            Assert.True(Child("GameLoader", "uiPlayButtons").activeSelf);
            Assert.False(Child("GameLoader", "uiSplash").activeSelf);
            Assert.Equal(0, mainSceneLoads);

            EnterMainScene();
            Assert.Equal(1, mainSceneLoads);
            Assert.Null(GameObject.Find("GameLoader"));
        }

        [Fact]
        public void SignedInPlayerEntersTheGameThroughGooglePlayGames()
        {
            // With the platform sign-in succeeding, the Google Play Games button alone reaches the
            // main scene, and the MRGS google profile carries the local player's id.
            SignInSetting.SignedIn = true;
            Run("GameLoader OnGPGConnectPressed");
            Run("wait 1");
            Assert.Equal(1, mainSceneLoads);
            Assert.Equal(SignInSetting.LocalPlayerId, MRGSServices.instance.getProfile(MRGSSocialNetwork.google).id);
        }

        [Fact]
        public void FailedSignInBringsThePlayButtonsBack()
        {
            // Signed out, both the Apple and the Facebook connect fall back to the play buttons
            // with the progress panel hidden.
            Run("wait 1");
            Run("GameLoader OnAppleConnectPressed");
            Assert.True(Child("GameLoader", "uiPlayButtons").activeSelf);
            Run("GameLoader OnFbConnectPressed");
            Assert.True(Child("GameLoader", "uiPlayButtons").activeSelf);
            Assert.False(Child("GameLoader", "uiProgress").activeSelf);
            // Google Play Games a second time: no token from the first try, the MRGS login fails.
            BravarelGPGAuth.auth_player_id = null;
            Run("GameLoader OnGPGConnectPressed");
            Run("GameLoader OnGPGConnectPressed");
            Assert.True(Child("GameLoader", "uiPlayButtons").activeSelf);
            Assert.Equal(0, mainSceneLoads);
        }

        [Fact]
        public void APlatformUserEntersThroughFacebookAndWithoutItsTokenGetsThePlayButtonsBack()
        {
            // Authenticating while signed in and then signing out leaves Facebook connect without
            // a token, so the buttons come back; staying signed in lets it load the main scene.
            Run("wait 1");
            SignInSetting.SignedIn = true;
            Social.localUser.Authenticate(signedIn => { });
            SignInSetting.SignedIn = false;
            Run("GameLoader OnFbConnectPressed");
            Assert.True(Child("GameLoader", "uiPlayButtons").activeSelf);

            SignInSetting.SignedIn = true;
            Social.localUser.Authenticate(signedIn => { });
            Run("GameLoader OnFbConnectPressed");
            Run("wait 1");
            Assert.Equal(1, mainSceneLoads);
        }

        [Fact]
        public void LinkedAccountShowsItsIdAndWarnsOnASecondConnect()
        {
            // Apple connect stores the id both in PlayerPrefs and in the save; after a relaunch
            // the loader shows it, and a second connect shows the warning.
            SignInSetting.SignedIn = true;
            Run("GameLoader OnAppleConnectPressed");
            Assert.Equal(("local-player", "local-player"), (PlayerPrefs.GetString("SignInWithAppleId"), Evolution.Models.PersistentData.Instance.AppleId));

            Launch();
            Run("wait 1");
            Assert.Contains("GameLoader/fbIdText: " + SignInSetting.LocalPlayerId, Run("look GameLoader"));
            Run("GameLoader OnAppleConnectPressed");
            Assert.True(Child("GameLoader", "textFBWarning").activeSelf);
        }

        [Fact]
        public void IntroRemembersAnOfflineLaunchAndStartsTheMusic()
        {
            // An offline launch stores "No connection" under this key, and the looping music keeps
            // playing into the main scene.
            Assert.Equal("No connection", PlayerPrefs.GetString("MaxInternetIntro"));
            AudioSource music = GameObject.Find("GameMusic").GetComponent<AudioSource>();
            Assert.True(music.isPlaying);
            Assert.True(music.loop);

            Run("wait 1");
            EnterMainScene();
            Assert.Equal(1, mainSceneLoads);
            Assert.True(GameObject.Find("GameMusic").GetComponent<AudioSource>().isPlaying);
        }
    }
}
