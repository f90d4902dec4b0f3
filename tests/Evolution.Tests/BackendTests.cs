/*
 * Tests the game's server side: privacy consent, the cloud save and analytics logging. Each test
 * starts a local HttpListener from BackendServer at the game's backend URL before Launch, so the
 * game's first calls reach it. Dispose stops the listener. The tests check the privacy prefs key,
 * the policy.json file in the data folder and the JSON the server returns. One test deletes the
 * local files to act as a new install, and one stops the server to see how the game answers with
 * no backend.
 */
using System;
using System.IO;
using System.Net;
using com.welrimex.backend;
using com.welrimex.common;
using Evolution.Models;
using Newtonsoft.Json.Linq;
using StandIns;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class BackendTests : Game
    {
        /// <summary>
        /// Kept so that Dispose, and the test that needs no server, can stop it.
        /// </summary>
        private readonly HttpListener server;

        public BackendTests()
        {
            server = BackendServer.Start(Player.Program.BackendUrl);
            Launch();
        }

        private static BackendController Backend => BackendController.Instance;

        /// <summary>
        /// Stops the listener first, then lets the base class clean up the game.
        /// </summary>
        public override void Dispose()
        {
            server.Stop();
            base.Dispose();
        }

        [Fact]
        public void AcceptedPrivacyIsKeptOnTheServerInThePrefsAndInThePolicyFile()
        {
            EnterMainScene();
            // A user id above zero shows that the launch registered the player with the server.
            Assert.True(Backend.UserId > 0);
            Assert.Equal((int)PolicyStateType.None, PlayerPrefs.GetInt(BackendConfig.PRIVACY_STATE_PREFS_KEY));

            Run("PrivacyButton OnPointerClick");
            Run("Privacy OnCCPAButtonClick");
            // Accepting in the CCPA widget stores Accepted in the prefs and writes "accept":true
            // into policy.json.
            Run("ModalWindowManager/CCPA_Widget OnAcceptPressed");
            Assert.Equal((int)PolicyStateType.Accepted, PlayerPrefs.GetInt(BackendConfig.PRIVACY_STATE_PREFS_KEY));
            Assert.Contains("\"accept\":true", File.ReadAllText(Path.Combine(dataFolder, "policy.json")));

            // After a relaunch the accepted state is still there. rejectPrivacy, with no callback,
            // then turns both the prefs and the file to rejected.
            Launch();
            EnterMainScene();
            Assert.True(Backend.UserId > 0);
            Assert.Equal((int)PolicyStateType.Accepted, PlayerPrefs.GetInt(BackendConfig.PRIVACY_STATE_PREFS_KEY));
            Backend.rejectPrivacy(null);
            Assert.Equal((int)PolicyStateType.Rejected, PlayerPrefs.GetInt(BackendConfig.PRIVACY_STATE_PREFS_KEY));
            Assert.Contains("\"accept\":false", File.ReadAllText(Path.Combine(dataFolder, "policy.json")));
        }

        [Fact]
        public void TheSaveGoesToTheCloudAndComesBackByUserOrFacebookId()
        {
            Backend.historyPrivacy(null);
            PersistentData data = PersistentData.Instance;
            // The save carries a Facebook id, so loading by user id and by Facebook id should
            // return the same record.
            data.FBInfo.userId = "fb-7";
            data.tutorialStep = TutorialStep.finish;
            data.gems = 12;
            data.Save();

            string byUser = null, byFacebook = null;
            Assert.True(Backend.loadData(json => byUser = json));
            Backend.loadDataFB("fb-7", json => byFacebook = json);
            // JsonStore.json is the JSON that the save sent, and both loads must return it
            // unchanged.
            Assert.Equal(JsonStore.json, byUser);
            Assert.Equal(byUser, byFacebook);
        }

        [Fact]
        public void ACloudSaveWithMoreTimePlayedIsOfferedOnANewInstallAndRestoredOnYes()
        {
            EnterMainScene();
            PersistentData data = PersistentData.Instance;
            data.tutorialStep = TutorialStep.finish;
            data.gems = 12;
            // 500 seconds played makes this cloud save worth more than the empty save of a fresh
            // install.
            data.timePlayed = 500;
            data.Save();
            // Deleting every file except device-id acts as a reinstall on the same phone.
            // SystemInfo reads its device id from that file, so the server still knows the player.
            foreach (string file in Directory.GetFiles(dataFolder))
                if (Path.GetFileName(file) != "device-id") File.Delete(file);

            Launch();
            EnterMainScene();
            GameObject window = Child("UIEnvironment", "remoteSaveFound");
            Assert.True(window.activeSelf);
            // The offer window shows the cloud save's 12 gems before the player answers.
            Assert.Equal("12", window.transform.Find("gemsValueText").GetComponent<UnityEngine.UI.Text>().text);
            Run("UIEnvironment/remoteSaveFound OnYesPressed");
            // A simulated second lets the restore finish before the gems are checked.
            Run("wait 1");
            Assert.Equal(12, PersistentData.Instance.gems);

            // Once the save is restored, the next launch shows no offer.
            Launch();
            EnterMainScene();
            Assert.False(Child("UIEnvironment", "remoteSaveFound").activeSelf);
        }

        [Fact]
        public void WithNoServerTheBackendIsMarkedBehindAndNothingLoads()
        {
            // With the listener stopped, acceptPrivacy still calls back and the up-to-date flag
            // stays 0. loadData returns false.
            server.Stop();
            bool answered = false;
            Backend.acceptPrivacy(() => answered = true);
            Assert.True(answered);
            Assert.Equal(0, PlayerPrefs.GetInt(BackendConfig.BACKEND_UP_TO_DATE_PREFS_KEY));
            Assert.False(Backend.loadData(json => { }));
        }

        [Fact]
        public void AnalyticsStartWithTheGameAndAFacebookLoginKeepsTheNameAndLogsBothSteps()
        {
            // Sign-in is turned on so that the local user authenticates during the Facebook
            // connect.
            SignInSetting.SignedIn = true;
            string log = Logged(() =>
            {
                EnterMainScene();
                Run("SettingsButton OnPointerClick");
                Run("Settings OnFbConnectPressed");
                // Spending zero gems still logs the gems_spend event with the EGG category.
                PersistentData.Instance.GemsSpend(0, "egg", null);
            });
            Assert.Contains("AppsFlyer: started", log);
            Assert.Contains("Analytics: fb_login_success", log);
            Assert.Contains("Analytics: gems_spend category=EGG", log);
            Assert.Equal("Local", PersistentData.Instance.FBInfo.firstName);
            Assert.True(PersistentData.Instance.FBInfo.isLoggedIn);
        }

        [Fact]
        public void ShareLogsTheLinkAndTheClipboardKeepsItsText()
        {
            string log = Logged(() =>
            {
                NativeShare.Share("https://link");
                // Posts a save to the backend's savedata/set. The log line reports True for the
                // post.
                Controllers.HttpPostJSON.SendJson(Player.Program.BackendUrl + "/savedata/set", "{\"userId\": 5, \"data\": \"x\"}");
            });
            Assert.Contains("Share: https://link", log);
            Assert.Contains("HTTPPostJSON: True", log);

            // Text set on the clipboard reads back unchanged.
            UniClipboard.SetText("copied");
            Assert.Equal("copied", UniClipboard.GetText());
        }
    }
}
