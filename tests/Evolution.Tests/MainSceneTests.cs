/*
 * Exercises the main scene through the Game harness: xUnit builds a new instance for each test,
 * and the constructor launches the game and enters the main scene, so every test starts fresh.
 * Tests then drive the game with text commands passed to Run and check the shared singletons
 * PersistentData.Instance and GameController.instance. The helper properties read those singletons
 * again on every access instead of caching them, so they still point at live objects after a test
 * relaunches. The tests cover hatching, merging, income, time away, the tutorial and saving on
 * pause or quit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evolution.Models;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class MainSceneTests : Game
    {
        public MainSceneTests()
        {
            Launch();
            EnterMainScene();
        }

        private static PersistentData Data => PersistentData.Instance;

        private static List<GameObject> Field => GameController.instance.Creatures;

        /// <summary>
        /// The levels are sorted ascending, so assertions compare the field as a multiset;
        /// creatures at levels 5, 1 and 1 give {1, 1, 5} whatever their spawn order.
        /// </summary>
        private static int[] Levels => Field.Select(c => c.GetComponent<CreatureMover>().creatureLevel).OrderBy(l => l).ToArray();

        /// <summary>The player's drag: press on the k-th field creature of that name, move the pointer, let go.</summary>
        private static void Drag(string creature, float x, float y)
        {
            // The pointer is placed before the press, so the held creature follows it during the
            // 0.1-second wait before release. This is how the drop point is chosen; the merge test
            // below checks that the creature ends up at the pointer.
            Run("pointer " + x + " " + y);
            Run(creature + " OnMouseDown");
            Run("wait 0.1");
            Run(creature + " OnMouseUp");
        }

        [Fact]
        public void FirstStartMakesTheDefaultModelsAndTheHudWithAnEmptyField()
        {
            Assert.NotNull(Data.questModel);
            Assert.NotNull(Data.shuttle);
            Assert.False(Data.playerModel.isFirstRun);
            // On a fresh start the HUD's shuttle charge text reads 0.
            Assert.Contains("GameController/_uiIngame/shuttleChargeText: 0", Run("look GameController"));
            Assert.Empty(Field);
            Assert.Equal(TutorialStep.clickEgg, Data.tutorialStep);
        }

        [Fact]
        public void TheMainSceneOpenedAgainStartsAsCleanlyAsTheFirstTime()
        {
            Assert.DoesNotContain("Exception", Logged(() => { Run("load 1"); Run("wait 1"); }));
        }

        [Fact]
        public void EggsHatchOnTheTimerAndByHand()
        {
            // Ten seconds cover exactly one hatch, giving one level-1 creature. The remaining
            // timer is under a second, and it must match playerModel.eggTimer exactly, so the
            // controller's timer is mirrored into the saved model.
            Run("wait 10");
            Assert.Equal(new[] { 1 }, Levels);
            Assert.True(GameController.instance.eggTime < 1f);
            Assert.Equal(GameController.instance.eggTime, Data.playerModel.eggTimer);

            Run("GameController SpawnEgg");
            // DebugSpawn takes the level directly instead of hatching an egg; "#1" in the field
            // listing marks the first clone with that name.
            Run("GameController DebugSpawn 5");
            Assert.Equal(new[] { 1, 1, 5 }, Levels);
            Assert.Contains("Creature5(Clone)#1 level 5 at", Run("field"));
        }

        [Fact]
        public void TheEggTimerWaitsWhileTheDeveloperPanelIsOpenOrTheFieldIsFull()
        {
            // With the developer panel open, 11 seconds pass and no egg hatches. Once the panel is
            // closed, 36 eggs fill the field, and another 11 seconds still add none, so the count
            // stays at 36.
            UIEnvironment.instance.developerPanel.SetActive(true);
            Run("wait 11");
            Assert.Empty(Field);

            UIEnvironment.instance.developerPanel.SetActive(false);
            for (int i = 0; i < 36; i++) Run("GameController SpawnEgg");
            Run("wait 11");
            Assert.Equal(36, Field.Count);
        }

        [Fact]
        public void TheMergerPopsFifteenEggsOnlyOnceTheShuttleMagnetIsBuilt()
        {
            // A nonzero magnetBuildCounter makes the merger do nothing. At zero it releases eggs
            // over time: five or six after half a second, and fifteen after two seconds.
            Data.shuttle.magnetBuildCounter = 1;
            Run("GameController OnMergerPressed");
            Run("wait 2");
            Assert.Empty(Field);

            Data.shuttle.magnetBuildCounter = 0;
            Run("GameController OnMergerPressed");
            Run("wait 0.5");
            Assert.InRange(Field.Count, 5, 6);
            Run("wait 1.5");
            Assert.Equal(15, Field.Count);
        }

        [Fact]
        public void ACreatureDroppedWithTwoMoreOfItsLevelBecomesOneOfTheNext()
        {
            // The third level-1 creature is dropped onto the other two. The dragged object itself
            // survives as the level-2 result (Assert.Same), the drag state is cleared, and
            // firstCreatureMerge is set to 1.
            for (int i = 0; i < 3; i++) Run("GameController SpawnEgg");
            Run("pointer 1.5 -2");
            Run("Creature1(Clone)#3 OnMouseDown");
            Run("wait 0.1");
            GameObject dragged = GameController.instance.creatureDragging.gameObject;
            Assert.Equal(1.5f, dragged.transform.position.x);
            Assert.Equal(-2f, dragged.transform.position.y);
            Run("Creature1(Clone)#3 OnMouseUp");
            Run("wait 0.1");

            Assert.False(GameController.instance.isDraggingCreature);
            Assert.Equal(new[] { 2 }, Levels);
            Assert.Same(dragged, Field[0]);
            Assert.Equal(1, Data.playerModel.firstCreatureMerge);
        }

        [Fact]
        public void TwoCreaturesOfALevelOrThreeOfDifferentLevelsDoNotFuse()
        {
            // Two level-1 creatures make only a pair, and two level-1 creatures with a level-2
            // make a mixed triple, so neither drop merges and the levels stay {1, 1, 2}.
            Run("GameController SpawnEgg");
            Run("GameController SpawnEgg");
            Run("GameController DebugSpawn 2");
            Drag("Creature1(Clone)#1", 0f, 0f);
            Drag("Creature2(Clone)#1", 0f, 0f);
            Assert.Equal(new[] { 1, 1, 2 }, Levels);
        }

        [Fact]
        public void CreaturesEarnTheirLevelsIncomeAndTheGameKeepsEarningsInTheSave()
        {
            // A level-3 creature earns 3 coins a second, so five seconds give 15. With gemBonus at
            // 5, a grant of 10 through AddCoinsNoMults lands as 11, giving 26 in total.
            Run("GameController DebugSpawn 3");
            Run("wait 5");
            Assert.Equal(3f * 5f, Data.Coins);

            Data.playerModel.gemBonus = 5;
            GameController.instance.AddCoinsNoMults(10f);
            Assert.Equal(15f + 11f, Data.Coins);

            GameController.instance.AddAlienDNA(5f);
            Assert.Equal(5f, Data.alienDNA);

            GameController.instance.AddGems(3);
            Assert.Equal(3, Data.gems);
            // AddGems records each grant in gemsDataHistory; the test expects this grant to be
            // typed "ADS".
            Assert.Equal("ADS", Data.playerModel.gemsDataHistory.Last().type);
        }

        [Fact]
        public void TimeAwayHatchesEggsAndPaysCoinsPerWholeIntervalAndKeepsTheRest()
        {
            // After 35 seconds away, two eggs have hatched and 3 coins are paid, and a leftover of
            // 5 to 7.5 seconds stays on the egg timer.
            ComeBackAfter(35);
            Assert.Equal(2, Field.Count);
            Assert.Equal(3f, Data.Coins);
            Assert.InRange(Data.playerModel.eggTimer, 5f, 7.5f);
        }

        [Fact]
        public void TheTutorialFollowsTheEggsTheMergeTheFirstCoinsAndTheShop()
        {
            // Each tutorial step moves on after one action: the first egg, the third egg, the
            // merge, five seconds of earning, and then opening the shop.
            Run("GameController SpawnEgg");
            Assert.Equal(TutorialStep.clickSecondEgg, Data.tutorialStep);
            Run("GameController SpawnEgg");
            Run("GameController SpawnEgg");
            Assert.Equal(TutorialStep.mergeCreature, Data.tutorialStep);
            Drag("Creature1(Clone)#3", 0f, 0f);
            Assert.Equal(TutorialStep.beforeClickShop, Data.tutorialStep);
            Run("wait 5");
            Assert.Equal(TutorialStep.clickShop, Data.tutorialStep);
            Run("GameController/_uiIngame OnShopPressed");
            Assert.Equal(TutorialStep.finish, Data.tutorialStep);
            Assert.True(GameController.instance._uiIngame.shopWindow.activeSelf);
        }

        [Fact]
        public void PausingOrQuittingSavesTheFieldAndBalancesForTheNextStart()
        {
            // The tutorial is marked finished first, because SaveTests shows that Save writes
            // nothing before the tutorial ends. The pause message then saves the field and the
            // balances.
            Data.tutorialStep = TutorialStep.finish;
            Run("GameController DebugSpawn 4");
            Data.Coins = 42f;
            Data.gems = 7;
            GameController.instance.gameObject.SendMessage("OnApplicationPause", true);

            Launch();
            EnterMainScene();
            Assert.Equal(new[] { 4 }, Levels);
            Assert.Equal(7, Data.gems);
            // The upper bound leaves room for up to 20 coins of level-4 income (4 a second for 5
            // seconds) earned around the relaunch.
            Assert.InRange(Data.Coins, 42f, 42f + 4f * 5f);

            Run("GameController SpawnEgg");
            // Quitting also saves, so the egg hatched after the relaunch comes back next to the
            // level-4 creature.
            Host.Quit();
            Launch();
            EnterMainScene();
            Assert.Equal(new[] { 1, 4 }, Levels);
        }
    }
}
