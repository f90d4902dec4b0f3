/*
 * Tests the shuttle window: stages built with fuel from tasks or finished early with gems,
 * launches with crew and fuel, flights warped by gems, by video or for free, and a flight resumed
 * after a restart. The constructor opens the shuttle window, and OpenWarp sets up a ready ship so
 * each flight test starts from the warp dialog.
 */
using Evolution.Models;
using Xunit;

namespace Evolution.Tests
{
    public class ShuttleTests : Game
    {
        public ShuttleTests()
        {
            Launch();
            EnterMainScene();
            Run("ShuttleButton OnPointerClick");
        }

        private static ShuttleModel Shuttle => PersistentData.Instance.shuttle;

        private static string Look(string path) => Run("look " + path);

        /// <summary>The flight's ETA on the screen, in seconds.</summary>
        private static double Eta() =>
            System.TimeSpan.Parse(System.Text.RegularExpressions.Regex.Match(Look("Shuttle"), "flightProgressEtaText: (\\S+)").Groups[1].Value).TotalSeconds;

        /// <summary>Each egg sends a task mail (one a frame): six take a fuel task through.</summary>
        private static void HatchEggs(int count)
        {
            // At six eggs per fuel task, the 18 eggs in OpenWarp complete three tasks.
            for (int i = 0; i < count; i++)
            {
                Run("GameController SpawnEgg");
                Run("wait 0.05");
            }
        }

        /// <summary>The ship is built and crewed; the tasks fill its tank; the launch opens the warp dialog.</summary>
        private static void OpenWarp()
        {
            // The stage level and all three passengers are set directly; the hatched eggs then
            // fill the tank, and four seconds after launch the warp dialog is open.
            Shuttle.level = 3;
            Shuttle.prepareToLaunch.passenger = new[] { true, true, true };
            HatchEggs(18);
            Run("Shuttle/launchButton OnPointerClick");
            Run("wait 4");
        }

        private static void Launch(string warp)
        {
            OpenWarp();
            // The warp name selects a button in the ShuttleWarp dialog, and the shuttle window is
            // reopened so that the ETA can be read.
            Run("ModalWindowManager/ShuttleWarp/" + warp + " OnPointerClick");
            Run("ShuttleButton OnPointerClick");
        }

        [Fact]
        public void AStageIsBuiltByTheTasksFuelAndTheNextInstantlyForGemsNotWhenShort()
        {
            // At first the finish-instant button is absent. After 12 eggs, the task queue has
            // BASIC_3_TaskTime at its head and BASIC_2_TaskTime at index 3; stage 0 shows progress
            // 3000 and is finished with fuel, reaching level 1.
            Assert.Contains("no active object", Run("Shuttle/constructionPanel/buttonFinishInstant OnPointerClick"));
            HatchEggs(12);
            Assert.Equal("BASIC_3_TaskTime", Shuttle.shuttleTaskModelsQueue.Peek().Id);
            Assert.Equal("BASIC_2_TaskTime", Shuttle.shuttleTaskModelsQueue[3].Id);
            Run("Shuttle/stageButton0 OnPointerClick");
            Assert.Contains("Shuttle/constructionPanel/branchProgressCurrent2: 3000", Look("Shuttle"));
            Run("Shuttle/constructionPanel/finishStageButton OnPointerClick");
            Assert.Equal(1, Shuttle.level);

            Run("Shuttle/stageButton3 OnPointerClick");
            // Stage 3 costs 55 gems. With none, the game shows "Not enough gems." and the level
            // stays put; with 60 it completes, leaving 5 gems, and the passenger flags become
            // {true, true, false}.
            Assert.Contains("Shuttle/constructionPanel/buttonFinishInstant/buttonFinishInstantText: 55", Look("Shuttle"));
            Run("Shuttle/constructionPanel/finishStageButton OnPointerClick");
            Run("Shuttle/constructionPanel/buttonFinishInstant OnPointerClick");
            Assert.Contains("Not enough gems.", Look("UIEnvironment/message"));
            Assert.Equal(1, Shuttle.level);
            PersistentData.Instance.gems = 60;
            Run("Shuttle/constructionPanel/buttonFinishInstant OnPointerClick");
            Assert.Equal((2, 5), (Shuttle.level, PersistentData.Instance.gems));
            Assert.Equal(new[] { true, true, false }, Shuttle.prepareToLaunch.passenger);
        }

        [Fact]
        public void AFlightLaunchedOnTheTasksFuelWarpsForGemsAndBringsItsCargo()
        {
            // A video (its reward) starts the video cooldown.
            Run("FreeGemsButton OnPointerClick");
            Run("FreeGems OnGetRewardClick");
            // Exactly 25 gems pay for the gem warp, ending at 0. Because the video is cooling
            // down, the video warp button is absent.
            PersistentData.Instance.gems = 25;
            OpenWarp();
            Assert.Null(UnityEngine.GameObject.Find("ModalWindowManager/ShuttleWarp/WarpADButton"));
            Run("ModalWindowManager/ShuttleWarp/WarpGemsButton OnPointerClick");
            Assert.Equal(0, PersistentData.Instance.gems);
            Assert.Null(UnityEngine.GameObject.Find("ModalWindowManager/ShuttleWarp"));
            Run("ShuttleButton OnPointerClick");
            Run("Shuttle/completeExpeditionButton OnPointerClick");
            // Five seconds after the flight completes, taking the cargo either raises DNA or drops
            // one egg. The flight then resets with an empty tank.
            Run("wait 5");
            float dna = PersistentData.Instance.alienDNA;
            Run("Shuttle/takeCargoPanel/takeCargoButton OnPointerClick");
            Assert.True(PersistentData.Instance.alienDNA > dna || PersistentData.Instance.gameProfile.droppedEggsCount == 1);
            Assert.False(Shuttle.flying.isStarted());
            Assert.Equal(0f, Shuttle.prepareToLaunch.fuel);
        }

        [Fact]
        public void AFlightCountsDownAndGoesOnAfterARestart()
        {
            Launch("warpFreeButton");
            double eta = Eta();
            // A free warp leaves about an hour, and three seconds cut the ETA by exactly 3.
            // Completing early shows no cargo panel.
            Assert.InRange(eta, 3590, 3600);
            Run("wait 3");
            Assert.Equal(eta - 3, Eta());
            Run("Shuttle/completeExpeditionButton OnPointerClick");
            Assert.Null(UnityEngine.GameObject.Find("Shuttle/takeCargoPanel"));

            // After a relaunch the flight is still on with about an hour left, and pressing launch
            // logs no star_flight_part.
            ComeBackAfter(0);
            Run("ShuttleButton OnPointerClick");
            Run("wait 0.1");
            Assert.InRange(Eta(), 3590, 3610);
            Assert.True(Shuttle.flying.isStarted());
            Assert.DoesNotContain("star_flight_part", Logged(() => { Run("Shuttle/launchButton OnPointerClick"); Run("wait 4"); }));
        }

        [Fact]
        public void AVideoWarpsTheFlightAlsoWithTheShuttleWindowClosed()
        {
            OpenWarp();
            // The video warp also works with the shuttle window closed, and the ETA then reads 0.
            Run("Shuttle CloseWindow");
            Run("ModalWindowManager/ShuttleWarp/WarpADButton OnPointerClick");
            Run("wait 1");
            Run("ShuttleButton OnPointerClick");
            Assert.Equal(0, Eta());
        }
    }
}
