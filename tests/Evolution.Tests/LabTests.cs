/*
 * Checks the lab side of the main scene: the camera's travel to a biome, the biome level models
 * and the DNA particle cubes, and claiming stored alien DNA. Each test runs on a new save already
 * in the main scene.
 */
using Evolution.Models;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class LabTests : Game
    {
        public LabTests()
        {
            Launch();
            EnterMainScene();
        }

        private static PersistentData Data => PersistentData.Instance;

        [Fact]
        public void TheLabCameraMovesToABiomeAndComesToRest()
        {
            // Right after the call the camera is in the moving state; a second later it rests at x
            // 30 in the loitering state.
            Run("GameController/_labController MoveCameraToBiome 2");
            Assert.Same(Globals.movingCameraState, Globals.cameraState.current);
            Run("wait 1");
            Assert.Equal(30f, Camera.main.transform.position.x);
            Assert.Same(Globals.loitersCameraState, Globals.cameraState.current);
        }

        [Fact]
        public void TheLabShowsEachBiomesLevelAndOneDnaCubePerTenAlienDna()
        {
            Assert.True(Child("GameController", "_labController/desertLevel0").activeSelf);
            // Levelling biome 1 swaps the desert's level-0 model for its level-1 model.
            GameController.instance._labController.LevelUpBiome(1);
            Assert.Equal(1, Data.biomeLevel[1]);
            Assert.False(Child("GameController", "_labController/desertLevel0").activeSelf);
            Assert.True(Child("GameController", "_labController/desertLevel1").activeSelf);

            Assert.Empty(Object.FindObjectOfType<LabPSController>().ps);
            Data.alienDNA = 25f;
            // The pause message with false is sent so the new alienDNA is picked up, as when the
            // app resumes: 25 DNA gives 3 + 5 particle systems and 1000 gives 10 + 10.
            GameController.instance.gameObject.SendMessage("OnApplicationPause", false);
            Run("wait 0.1");
            Assert.Equal(3 + 5, Object.FindObjectOfType<LabPSController>().ps.Length);
            Data.alienDNA = 1000f;
            GameController.instance.gameObject.SendMessage("OnApplicationPause", false);
            Run("wait 0.1");
            Assert.Equal(10 + 10, Object.FindObjectOfType<LabPSController>().ps.Length);
        }

        [Fact]
        public void StoredDnaIsClaimed250AtATimeUntilItIsAllTaken()
        {
            // Of 300 stored, one claim moves 250 into alienDNA and removes the DNA object, so a
            // second click adds nothing.
            Data.alienDNAStored = 300f;
            Run("StorageDNAButton OnPointerClick");
            Assert.NotNull(GameObject.Find("StorageDNA/dnaObject"));
            Run("StorageDNA/dnaObject/getButton OnPointerClick");
            Assert.Equal(250f, Data.alienDNA);
            Assert.Null(GameObject.Find("StorageDNA/dnaObject"));
            Run("StorageDNA/dnaObject/getButton OnPointerClick");
            Assert.Equal(250f, Data.alienDNA);
        }
    }
}
