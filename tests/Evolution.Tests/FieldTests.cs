/*
 * Drives the main scene's field through Run's console commands and checks world switching, world
 * resets, holiday ghosts, tap combos and bonus pickups against the saved data and the controller.
 * Each test gets a fresh data folder from Game, relaunches the app and enters the main scene
 * before its first step, so no test starts from another's state.
 */
using System.Globalization;
using System.Linq;
using Evolution.Models;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class FieldTests : Game
    {
        public FieldTests()
        {
            Launch();
            EnterMainScene();
        }

        /// <summary>
        /// Read again on every use, since Launch clears the singleton field behind it and a kept
        /// reference would still point at the previous run's data.
        /// </summary>
        private static PersistentData Data => PersistentData.Instance;

        private static GameController Controller => GameController.instance;

        /// <summary>The player's tap on a creature: the pointer on it, pressed and let go.</summary>
        private static void Tap(GameObject creature)
        {
            // The pointer is moved onto the creature before the press and release messages, so the
            // press lands where it stands; InvariantCulture keeps a dot as the decimal point in
            // the command line.
            Vector3 at = creature.transform.position;
            Run(string.Format(CultureInfo.InvariantCulture, "pointer {0} {1}", at.x, at.y));
            creature.SendMessage("OnMouseDown");
            creature.SendMessage("OnMouseUp");
        }

        [Fact]
        public void TheWorldSelectorMovesToAnotherWorldWithItsCreaturesSceneryAndMusic()
        {
            Run("GameController SpawnEgg");
            // The egg spawned just before must move along to world button 2: every creature's
            // mover then reports world 2, the third world's scenery shows and that world's music
            // plays.
            Run("WorldSelector/worldButton2 OnPointerClick");
            Assert.Equal(2, Controller.currentWorld);
            Assert.Equal(2, Data.playerModel.evoWorld);
            Assert.NotEmpty(Controller.Creatures);
            Assert.All(Controller.Creatures, c => Assert.Equal(2, c.GetComponent<CreatureMover>().creatureWorld));
            Assert.True(Child("World3Elements", "element0").activeSelf);
            Assert.False(Child("WorldSelector", "worldButton1").activeSelf);
            Assert.True(Child("WorldSelector", "worldButton2").activeSelf);
            Assert.True(GameObject.Find("bgm_2").GetComponent<AudioSource>().isPlaying);
        }

        [Fact]
        public void AWorldResetNeedsAlienDnaThenAConfirmationAndStartsWorldZeroAgain()
        {
            // Starts from world 2 so that the reset's return to world 0 can be seen.
            Run("WorldSelector SetCurrentWorld 2");
            Run("ResetWorldButton OnPointerClick");
            // With no alien DNA the first press only shows the warning and changes no counter.
            Run("ResetWorld/resetButton OnPointerClick");
            Assert.Contains("You need alien DNA", Run("look UIEnvironment"));

            Data.alienDNA = 50f;
            Run("ResetWorld/resetButton OnPointerClick");
            // The yes button is pressed 2.1 seconds after the second press; afterwards one reset
            // is counted and world 0 holds a single creature.
            Run("wait 2.1");
            Run("ResetWorld/confirmPanel/yesButton OnPointerClick");
            Assert.Equal(1, Data.worldResets);
            Assert.Equal(0, Controller.currentWorld);
            Assert.Single(Controller.Creatures);
        }

        [Fact]
        public void AGhostCrossesTheFieldForItsLifeAndGoesWhenTappedButNotUnderAWindow()
        {
            Run("GameController spawnGhost HALLOWEEN2020");
            Run("wait 0.1");
            GameObject ghost = GameObject.Find("Ghost(Clone)");
            // A ghost starts more than 2 units off the centre sideways and is gone 10 seconds
            // later without a tap.
            Assert.True(Mathf.Abs(ghost.transform.position.x) > 2f);
            Run("wait 10");
            Assert.Null(GameObject.Find("Ghost(Clone)"));

            Run("GameController spawnGhost HAPPY_NEW_YEAR2020");
            // The settings window is opened so the tap on the second ghost comes while a window is
            // up and must leave it; Escape closes the window and the next tap removes it.
            Run("SettingsButton OnPointerClick");
            Run("HappyNY(Clone) OnMouseDown");
            Assert.NotNull(GameObject.Find("HappyNY(Clone)"));
            Run("key Escape");
            Run("HappyNY(Clone) OnMouseDown");
            Assert.Null(GameObject.Find("HappyNY(Clone)"));
        }

        [Fact]
        public void TenTapsFillTheComboLineForDoubleSpeedUntilItDrains()
        {
            Run("GameController SpawnEgg");
            GameObject creature = Controller.Creatures[0];
            // Ten taps on the one creature give a boost of exactly 2 and the x2 label without
            // adding creatures.
            for (int i = 0; i < 10; i++) Tap(creature);
            Run("wait 0.1");
            Assert.Equal(2f, Controller.CPSBoost);
            Assert.Contains("ComboLine/comboValue/comboValueText: x2", Run("look ComboLine"));
            Assert.Single(Controller.Creatures);

            Tap(creature);
            // An eleventh tap and 10 seconds later the boost is back to 1 and the label has lost
            // x2; by then the field holds 3 creatures.
            Run("wait 10");
            Assert.Equal(1f, Controller.CPSBoost);
            Assert.Equal(3, Controller.Creatures.Count);
            Assert.DoesNotContain("x2", Run("look ComboLine"));
        }

        [Fact]
        public void BonusPickupsOnTheFieldPayCoinsHatchAnEggOrAddALimitedBoost()
        {
            Vector3 at = GameObject.Find("CoinBoost").transform.position;
            // The coin pickup lies within 2.5 units of the centre sideways.
            Assert.InRange(at.x, -2.5f, 2.5f);
            Run("CoinBoost OnMouseDown");
            Assert.Equal(100f, Data.Coins);
            Assert.Null(GameObject.Find("CoinBoost"));
            Assert.Contains("CoinBonus/bonusText: +100", Run("look CoinBonus"));

            Run("EvoBoost OnMouseDown");
            Assert.Single(Controller.Creatures);

            // Read before the tap, since the count after it is compared as one more.
            int limited = ValSettings.state.limitedBoosts;
            Run("GemBoost OnMouseDown");
            Assert.Equal(limited + 1, ValSettings.state.limitedBoosts);
        }
    }
}
