/*
 * Tests the developer console and the cheat panel, which the constructor reaches as a player
 * would. It opens the settings, taps the cheats enabler five times, opens the developer panel and
 * waits a frame. Commands go to the console through OnEndEdit as typed text. The Screen property
 * returns the console's text so that asserts can search it.
 */
using Evolution.Models;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class ConsoleTests : Game
    {
        public ConsoleTests()
        {
            Launch();
            EnterMainScene();
            Run("SettingsButton OnPointerClick");
            // Five taps on the enabler reveal the cheat panel that holds the developer panel
            // button.
            for (int i = 0; i < 5; i++) Run("Settings OnCheatsEnablerClick");
            Run("Settings/cheatPanel/DeveloperPanelButton OnPointerClick");
            Run("wait 0.1");
        }

        /// <summary>
        /// Inside this class this property hides UnityEngine.Screen.
        /// </summary>
        private static string Screen => Run("look Console");

        [Fact]
        public void TheConsoleListsItsCommandsExplainsOneAndSuggestsWhileTyping()
        {
            Assert.Contains("OS: ", Screen);
            Run("Console OnEndEdit help");
            Assert.Contains("gennewsave\n", Screen);
            Assert.Contains("inc\n", Screen);
            Run("Console OnEndEdit help Dec");
            Assert.Contains("Era.Dec", Screen);
            Run("Console OnEndEdit foo");
            Assert.Contains(">foo", Screen);

            // Typing "wor" makes the console suggest "world".
            Run("Console set_text wor");
            Assert.Contains("Console/Text: world", Screen);
        }

        [Fact]
        public void CommandsTakeTheirArgumentsOrDefaultsAndDoWhatTheirNamesSay()
        {
            // inc 2 moves to world 2. dec with no argument steps back by 1, to world 1.
            Run("Console OnEndEdit inc 2");
            Assert.Equal(2, GameController.instance.currentWorld);
            Run("Console OnEndEdit dec");
            Assert.Equal(1, GameController.instance.currentWorld);
            Run("Console OnEndEdit world 4");
            Assert.Equal(4, GameController.instance.currentWorld);

            // full fills the world with 36 creatures. clean empties it after a frame.
            Run("Console OnEndEdit full");
            Assert.Equal(36, GameController.instance.getCountCreatures());
            Run("Console OnEndEdit clean");
            Run("wait 0.1");
            Assert.Equal(0, GameController.instance.getCountCreatures());

            // Clearing the list shows that gennewsave builds a new one of 50 entries.
            PersistentData.Instance.creaturesUnlocked = null;
            Run("Console OnEndEdit gennewsave");
            Assert.Equal(50, PersistentData.Instance.creaturesUnlocked.Length);
        }

        [Fact]
        public void TheCheatPanelOpensAndClosesAndItsMoneyCheatDoublesTheCoinsPlusOne()
        {
            PersistentData.Instance.Coins = 10f;
            Run("UIEnvironment/developerPanel/CheatSomeMoney OnPointerClick");
            // The cheat turns 10 coins into 10 × 2 + 1 = 21.
            Assert.Equal(21f, PersistentData.Instance.Coins);

            // The same button closes the developer panel again.
            Run("Settings/cheatPanel/DeveloperPanelButton OnPointerClick");
            Assert.Null(GameObject.Find("UIEnvironment/developerPanel"));
        }
    }
}
