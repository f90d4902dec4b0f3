/*
 * Tests PersistentData saving, loading, reset and gem spending on the data object alone, without
 * entering a scene. SaveFile is the save path inside the harness's dataFolder.
 */
using System.IO;
using Evolution.Models;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class SaveTests : Game
    {
        private string SaveFile => Path.Combine(dataFolder, SaveFileNames.FILE_NAME);

        public SaveTests()
        {
            Launch();
        }

        [Fact]
        public void SavedCoinsAndGemsComeBackAtTheNextStartFromAnEncryptedFile()
        {
            PersistentData data = PersistentData.Instance;
            Assert.Equal(0, data.gems);
            data.tutorialStep = TutorialStep.finish;
            data.Coins = 120.5f;
            data.gems = 30;
            data.Save();
            // The save text must not contain the field name "gems"; this is how the test checks
            // that the file is not stored as plain text.
            Assert.DoesNotContain("gems", File.ReadAllText(SaveFile));

            Launch();
            // The relaunch must build a new PersistentData instance, which then reads the coins
            // and gems back from the file.
            Assert.NotSame(data, PersistentData.Instance);
            Assert.Equal(120.5f, PersistentData.Instance.Coins);
            Assert.Equal(30, PersistentData.Instance.gems);
        }

        [Fact]
        public void NothingIsSavedBeforeTheTutorialEnds()
        {
            // mergeCreature comes before finish, so Save must write no file.
            PersistentData.Instance.tutorialStep = TutorialStep.mergeCreature;
            PersistentData.Instance.Save();
            Assert.False(File.Exists(SaveFile));
        }

        [Fact]
        public void ResetClearsBalancesAndProgressButRefillsTheDailyVideos()
        {
            PersistentData data = PersistentData.Instance;
            data.Coins = 10f;
            data.gems = 5;
            data.worldUnlocked = 3;
            data.rewardVideosLeft = 0;
            data.worldData[2].parkingSpace = 12f;

            // The reset zeroes the balances, world progress and parking space. It sets the reward
            // videos back to the daily quota and firstTimePurchase to -1.
            data.ResetSavedData();

            Assert.Equal(0f, data.Coins);
            Assert.Equal(0, data.gems);
            Assert.Equal(1, data.worldUnlocked);
            Assert.Equal(CONST.DAILY_REWARD_VIDEO_NUM, data.rewardVideosLeft);
            Assert.Equal(0f, data.worldData[2].parkingSpace);
            Assert.Equal(-1, data.firstTimePurchase);
        }

        [Fact]
        public void GemsAreSpentOnlyWhenThereAreEnough()
        {
            PersistentData data = PersistentData.Instance;
            data.tutorialStep = TutorialStep.finish;
            data.gems = 5;
            // A request for 6 gems with only 5 is refused. Spending exactly 5 succeeds, is counted
            // in gemsSpentTotal, and saves a file because the tutorial is finished.
            Assert.False(data.canGemsSpend(6));

            data.GemsSpend(5, "chest", null);
            Assert.Equal(0, data.gems);
            Assert.Equal(5, data.gemsSpentTotal);
            Assert.True(File.Exists(SaveFile));
        }
    }
}
