/*
 * Tests the Halloween event against real time. StartWithHalloween launches the game and rewrites
 * the event's start and end dates in the game config, relative to the current Unix time, before
 * the main scene is entered. Tests then wait in simulated seconds, spawn a ghost with a
 * GameController command, tap it and check the gems paid and the event's state in PersistentData.
 * One test restores a cloud save built from the current save, to check that the event still ends
 * in the save now in use.
 */
using System;
using Evolution.DBs;
using Evolution.Managers;
using Evolution.Models;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class EventTests : Game
    {
        /// <summary>
        /// The first configured event is taken to be Halloween.
        /// </summary>
        private static EventSettings Halloween => DBGameConfig.Instance.gameConfigItem.settings.events[0];

        /// <summary>The Halloween event's dates around now, or a day long in the past.</summary>
        private void StartWithHalloween(bool now)
        {
            Launch();
            // Traced: with now the window runs from one hour before to one hour after now. Without
            // it, time is 172800 s before now, and start and end both fall at time − 3600, an
            // empty window in the past.
            int time = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - (now ? 0 : 2 * 86400);
            (Halloween.startDate, Halloween.endDate) = (time - 3600, time + (now ? 3600 : -3600));
            EnterMainScene();
        }

        private static void TapTheGhost()
        {
            // Taps the ghost, then waits 3 seconds so that the payout has landed before the gems
            // are read.
            Run("Ghost(Clone) OnMouseDown");
            Run("wait 3");
        }

        [Fact]
        public void InsideItsDatesTheEventSendsItsGhostWhoseTapPaysItsGems()
        {
            StartWithHalloween(true);
            Assert.Equal(EventManager.HALLOWEEN, PersistentData.Instance.events[0].EventName);
            // At 58 s no ghost has come yet. Two more seconds bring one, and its tap pays 1 gem.
            Run("wait 58");
            Assert.Null(GameObject.Find("Ghost(Clone)"));
            Run("wait 2");
            TapTheGhost();
            Assert.Equal(1, PersistentData.Instance.gems);
            Assert.True(GrandManager.EventManager.showingEvent(EventManager.HALLOWEEN));
        }

        [Fact]
        public void TapsPastTheDaysMaximumPayNothing()
        {
            StartWithHalloween(true);
            // Twelve spawned ghosts are tapped, but only 10 gems are paid: taps past the day's
            // maximum pay nothing.
            for (int i = 0; i < 12; i++)
            {
                Run("GameController spawnGhost HALLOWEEN2020");
                TapTheGhost();
            }
            Assert.Equal(10, PersistentData.Instance.gems);
        }

        [Fact]
        public void AnEventEndedAfterARestoredCloudSaveIsEndedInTheSaveInUse()
        {
            StartWithHalloween(true);
            Halloween.cooldownTime = Halloween.cooldownGhostAfterClick;
            // A copy of the current save through JSON, with 100 more seconds played and the
            // tutorial finished, so that it is offered as the better cloud save.
            PersistentData remote = Newtonsoft.Json.JsonConvert.DeserializeObject<PersistentData>(PersistentData.Instance.toJson());
            (remote.timePlayed, remote.tutorialStep) = (PersistentData.Instance.timePlayed + 100, TutorialStep.finish);
            // OfferRemoteSave is private, so reflection calls it with the encrypted JSON, as a
            // server answer would bring it.
            typeof(GameController).GetMethod("OfferRemoteSave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(GameController.instance, new object[] { SaveCrypto.Encrypt(Newtonsoft.Json.JsonConvert.SerializeObject(remote)) });
            Run("UIEnvironment/remoteSaveFound OnYesPressed");
            Run("wait 1");
            Run("GameController spawnGhost HALLOWEEN2020");
            TapTheGhost();
            // The event must be completed in PersistentData.Instance, the save in use after the
            // restore.
            Assert.Equal(EventStatus.completed, PersistentData.Instance.events[0].status);
        }

        [Fact]
        public void PastItsDatesNoGhostComesAndATapPaysNothing()
        {
            StartWithHalloween(false);
            // Past its dates no ghost comes in 61 s, and a ghost spawned by command pays 0 gems.
            Run("wait 61");
            Assert.Null(GameObject.Find("Ghost(Clone)"));
            Assert.False(GrandManager.EventManager.showingEvent(EventManager.HALLOWEEN));
            Run("GameController spawnGhost HALLOWEEN2020");
            TapTheGhost();
            Assert.Equal(0, PersistentData.Instance.gems);
        }
    }
}
