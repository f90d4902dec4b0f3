/*
 * Checks the laboratory's egg cycle: eggs handed over by the shuttle wait in storage, go into an
 * incubator, hatch after a timer into the zoo and then earn alien DNA per second. The constructor
 * delivers one level-0 egg and opens the lab, so each test starts with one stored egg on a new
 * save. PutTheEgg walks the window's buttons from incubator 0 to the storage tab and back, and a
 * hatch needs the incubation time to run out through the wait command first.
 */
using Evolution.Enums;
using Evolution.Managers;
using Evolution.Models;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class LaboratoryTests : Game
    {
        /// <summary>
        /// Path of the incubator's management panel, shared by the button commands and the look
        /// reads.
        /// </summary>
        private const string Manage = "Laboratory/panelIncubatorManage/";

        public LaboratoryTests()
        {
            Launch();
            EnterMainScene();
            // An egg (a cat's: the swamp) from the shuttle's cargo, as the shuttle hands it over.
            GrandManager.ShuttleTaskManager.finishFly(new Item { evoLevel = 0 });
            Run("LabButton OnPointerClick");
        }

        private static PersistentData Data => PersistentData.Instance;

        /// <summary>The stored egg goes into incubator 0 (open in a new game) from the storage tab.</summary>
        private static void PutTheEgg()
        {
            // Order matters: the incubator is chosen first, its put-egg button opens the storage
            // tab, the stored egg is picked, and tab 0 brings the incubator view back.
            Run("Laboratory/panelIncubator/incubator0 OnPointerClick");
            Run(Manage + "panelIncubatorManageIdle/putEggButton OnPointerClick");
            Run("Laboratory/panelStorage/storage0/putEggButton OnPointerClick");
            Run("Laboratory/tabButton0 OnPointerClick");
        }

        [Fact]
        public void AnEggFromTheShuttleWaitsInTheStorage()
        {
            // One egg of 12 places after the constructor's delivery, and its storage row reads
            // SWAMP.
            Assert.Contains("Laboratory/eggCountText: 1/12", Run("look Laboratory"));
            Run("Laboratory/tabButton1 OnPointerClick");
            Assert.Contains("storage0/infoText: SWAMP", Run("look Laboratory/panelStorage"));
            // A second delivery shows as 2/12 only after the window is hidden and opened again.
            GrandManager.ShuttleTaskManager.finishFly(new Item { evoLevel = 5 });
            Run("Laboratory OnWindowHideTop");
            Run("LabButton OnPointerClick");
            Assert.Contains("Laboratory/eggCountText: 2/12", Run("look Laboratory"));
        }

        [Fact]
        public void ALockedIncubatorOpensForGemsOnlyWhenThereAreEnough()
        {
            Run("Laboratory/panelIncubator/incubator1 OnPointerClick");
            // Incubator 1 is locked in a new game and costs 100 gems: 99 leave it locked, 100 open
            // it and leave 0.
            Assert.Contains("unlockIncubatorPriceText: 100", Run("look " + Manage));
            string unlock = Manage + "panelIncubatorManageUnlock/unlockGemsFrame/unlockGemsButton OnPointerClick";
            Data.gems = 99;
            Run(unlock);
            Assert.True(GrandManager.Incubator.Incubators[1].Locked);
            Data.gems = 100;
            Run(unlock);
            Assert.Equal((false, 0), (GrandManager.Incubator.Incubators[1].Locked, Data.gems));
        }

        [Fact]
        public void ThePutEggIncubatesAndABoostForGemsHalvesTheTimeLeft()
        {
            PutTheEgg();
            // The timer starts at one minute and runs on game time: 10 seconds later it reads
            // 0:50.
            Assert.Contains("incubatorTimerText: 1:00", Run("look " + Manage));
            Run("wait 10");
            Assert.Contains("incubatorTimerText: 0:50", Run("look " + Manage));
            // The 0.1 second wait runs between setting the gems and pressing the boost, which then
            // takes all 150 gems and cuts the 50 seconds left to 25.
            Data.gems = 150;
            Run("wait 0.1");
            Run(Manage + "panelIncubatorManageIdle/boostButton OnPointerClick");
            Assert.Contains("incubatorTimerText: 0:25", Run("look " + Manage));
            Assert.Equal((0, 0), (Data.gems, Data.eggStorageModel.EggStorageList.Count));
        }

        [Fact]
        public void TheHatchedAlienLivesInTheZooPaysItsGemsAndEarnsDnaForTheStorage()
        {
            PutTheEgg();
            // A second egg is delivered before the hatch so storage holds one to go in next.
            GrandManager.ShuttleTaskManager.finishFly(new Item { evoLevel = 1 });
            Run("wait 60");
            Run(Manage + "panelIncubatorManageHatch/hatchButton OnPointerClick");
            Assert.Contains("newAlien/evoNameText: cat", Run("look UIEnvironment/newAlien"));
            // The next stored egg goes in at once.
            Assert.Contains("incubator0/timerText: 1:00", Run("look Laboratory/panelIncubator"));
            Run("UIEnvironment/newAlien CloseWindow");
            // Closing the new alien window pays 5 gems and adds one swamp alien, which then brings
            // 5 DNA per second into the store.
            Assert.Equal((5, 1), (Data.gems, GrandManager.ZooManager.getZooCountByBiomeEnum(Evolution.Enums.BiomeEnum.SWAMP)));

            float stored = Data.alienDNAStored;
            Run("wait 2");
            Assert.Equal(5f, Data.alienDNAPS);
            Assert.True(Data.alienDNAStored >= stored + 5f);
        }

        [Fact]
        public void TheZoosAliensEarnOnceEachAfterARestartOrANewSceneAndNothingAfterAReset()
        {
            PutTheEgg();
            Run("wait 60");
            Run(Manage + "panelIncubatorManageHatch/hatchButton OnPointerClick");
            // The rate is checked after a relaunch, after a scene reload and after a save reset:
            // 5, still 5, then 0.
            ComeBackAfter(0);
            Run("wait 2");
            Assert.Equal((1, 5f), (Data.zooCreatures.Count, Data.alienDNAPS));
            Run("load 1");
            Run("wait 2");
            Assert.Equal(5f, Data.alienDNAPS);
            Run("SettingsButton OnPointerClick");
            Run("Settings OnResetSaveButtonPressed");
            Run("wait 2");
            Assert.Equal(0f, Data.alienDNAPS);
        }

        [Fact]
        public void AHatchedAlienMovesTheFrontShuttleTaskAStepButCountsNoFuel()
        {
            PutTheEgg();
            Run("wait 60");
            // The front task's state and count are taken before the hatch; afterwards the state
            // differs, the count is unchanged and the task is still a fuel task.
            ShuttleTaskModel task = Data.shuttle.shuttleTaskModelsQueue.Peek();
            var before = (task.TaskState, task.currentCount);
            Run(Manage + "panelIncubatorManageHatch/hatchButton OnPointerClick");
            Run("wait 0.05");
            Assert.NotEqual(before.TaskState, task.TaskState);
            Assert.Equal((TaskType.FOR_FUEL, before.currentCount), (task.type, task.currentCount));
        }

        [Fact]
        public void LabUpgradesShortenTheIncubationAndRaiseTheZoosDna()
        {
            // 40 gems buy the swamp incubation speed and the DNA income upgrades: the timer starts
            // at 0:54 instead of 1:00, and the hatched alien brings 10 instead of 5 per second.
            Data.gems = 40;
            Run("LabUpgradesButton OnPointerClick");
            Run("LabUpgrades/LabUpgradeBoostIncubationSpeedSWAMP/buyGemsButton OnPointerClick");
            Run("LabUpgrades/LabUpgradeADNKIncome/buyGemsButton OnPointerClick");
            Run("LabUpgrades OnWindowHideTop");
            PutTheEgg();
            Assert.Contains("incubatorTimerText: 0:54", Run("look " + Manage));
            Run("wait 54");
            Run(Manage + "panelIncubatorManageHatch/hatchButton OnPointerClick");
            Run("wait 1");
            Assert.Equal(10f, Data.alienDNAPS);
        }
    }
}
