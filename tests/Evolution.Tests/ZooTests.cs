/*
 * Drives the running game through the zoo map and checks the camera size, game mode, scene buttons
 * and saved zoo data. Each test calls UI handlers and controller methods by name through Run. The
 * second test quits and relaunches to check that the zoo mode and its creatures persist.
 */
using Evolution.Models;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class ZooTests : Game
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every Fact starts from a freshly launched
        /// main scene.
        /// </summary>
        public ZooTests()
        {
            Launch();
            EnterMainScene();
        }

        private static GameController Controller => GameController.instance;

        private static PersistentData Data => PersistentData.Instance;

        [Fact]
        public void TheZooMapOpensAndClosesWithItsCameraAndButtonsButNotInNewYearMode()
        {
            Run("UIEnvironment/ZooButton OnPointerClick");
            // Opening the zoo zooms the camera in to 3.2, and closing it restores 5.8.
            Assert.Equal(3.2f, Camera.main.orthographicSize);
            Assert.Equal(GameMode.zoo, Data.playerModel.currentGameMode);
            Assert.NotNull(GameObject.Find("UIEnvironment/ZooClickerButton"));
            Assert.Null(GameObject.Find("UIEnvironment/ZooButton"));

            Run("UIEnvironment/ZooCurrent OnPointerClick");
            Assert.Equal(5.8f, Camera.main.orthographicSize);
            Assert.NotNull(GameObject.Find("UIEnvironment/ZooButton"));

            // With this flag set, SwitchToZoo leaves the game in normal mode.
            Data.playerModel.isNYMode = true;
            Run("GameController SwitchToZoo");
            Assert.Equal(GameMode.normal, Controller.currentGameMode);
        }

        [Fact]
        public void AGameSavedOnTheZooMapOpensThereWithItsMobs()
        {
            Data.tutorialStep = TutorialStep.finish;
            Run("UIEnvironment/ZooButton OnPointerClick");
            Run("GameController zooPutEgg");
            Run("GameController zooPutEgg");
            Assert.Equal(2, Controller.zooCreatures.Count);
            Assert.Equal(2, Data.zooModel.currentUsedSpace);
            // After the relaunch, the game should reopen on the zoo map.
            Host.Quit();

            Launch();
            EnterMainScene();
            Assert.Equal(GameMode.zoo, Controller.currentGameMode);
            Assert.Equal(2, Controller.zooCreatures.Count);
            Assert.Equal(2, Data.zooModel.currentUsedSpace);

            // Removal must clear the controller list, the saved model and the used space together.
            Controller.RemoveZoo(Controller.zooCreatures[0], Controller.zooCreatures[1]);
            Assert.Empty(Controller.zooCreatures);
            Assert.Empty(Data.zooModel.creatures);
            Assert.Equal(0, Data.zooModel.currentUsedSpace);
        }
    }
}
