/*
 * Checks the lab's spending: biome levels bought with alien DNA or gems, lab upgrades bought with
 * either, and how gold income, cheaper research and shuttle upgrades change prices, income and the
 * flight. The constructor opens the lab after entering the main scene, so each test starts inside
 * it on a new save. Hatch adds aliens straight to the saved zoo list instead of growing them in
 * incubators.
 */
using Evolution.Enums;
using Evolution.Models;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Evolution.Tests
{
    public class LabUpgradeTests : Game
    {
        public LabUpgradeTests()
        {
            Launch();
            EnterMainScene();
            Run("LabButton OnPointerClick");
        }

        private static PersistentData Data => PersistentData.Instance;

        private static string Text(string root, string path) => Child(root, path).GetComponent<Text>().text;

        /// <summary>
        /// Each added model counts as an alien hatched in the given biome, which the biome upgrade
        /// requires.
        /// </summary>
        private static void Hatch(int count, BiomeEnum biome)
        {
            for (int i = 0; i < count; i++)
                Data.zooCreatures.Add(new ZooCreatureModel { biomeEnum = biome, unlockSpawning = true });
        }

        [Fact]
        public void ABiomeLevelsUpForAlienDnaOnceEnoughAliensHatchedThere()
        {
            // Four desert aliens with 150 DNA: the window shows 4/5 and the upgrade is refused, so
            // the hatched count, not the DNA, blocks it.
            Hatch(4, BiomeEnum.DESERT);
            Data.alienDNA = 150f;
            Run("BiomesButton OnPointerClick");
            Run("ResearchAlien/biomeButton1 OnPointerClick");
            Assert.Equal("4/5", Text("ResearchAlien", "frameUpgrade/hatchedText"));
            Run("ResearchAlien/biomeUpgradeButton OnPointerClick");
            Assert.Equal(0, Data.biomeLevel[1]);

            Hatch(1, BiomeEnum.DESERT);
            // The window is hidden and reopened so it counts the fifth alien; the upgrade then
            // takes 100 DNA, leaving 50, and shows the desert's level-1 model.
            Run("ResearchAlien OnWindowHideTop");
            Run("BiomesButton OnPointerClick");
            Run("ResearchAlien/biomeUpgradeButton OnPointerClick");
            Assert.Equal((1, 50f), (Data.biomeLevel[1], Data.alienDNA));
            Assert.Equal("LEVEL 1/5", Text("ResearchAlien", "biomeLevelText"));
            Assert.True(Child("GameController", "_labController/desertLevel1").activeSelf);

            // With 50 DNA left the next level is refused.
            Run("ResearchAlien/biomeUpgradeButton OnPointerClick");
            Assert.Equal(1, Data.biomeLevel[1]);
        }

        [Fact]
        public void ABiomeLevelsUpForGemsWhenThereAreEnough()
        {
            // 49 gems are one short of biome 0's gem price of 50; the refusal shows the message,
            // and 50 gems buy the level, leaving 0.
            Data.gems = 49;
            Run("BiomesButton OnPointerClick");
            Run("ResearchAlien/biomeUpgradeButton/upgradeCostGemsText OnPointerClick");
            Assert.Equal("Not enough gems.", Text("UIEnvironment", "message/messageText"));
            Data.gems = 50;
            Run("ResearchAlien/biomeUpgradeButton/upgradeCostGemsText OnPointerClick");
            Assert.Equal((1, 0), (Data.biomeLevel[0], Data.gems));
        }

        [Fact]
        public void ALabUpgradeIsBoughtForAlienDnaOrGemsAndRefusedWhenShort()
        {
            // One short in each currency: 99 DNA and 19 gems buy nothing.
            Data.alienDNA = 99f;
            Data.gems = 19;
            Run("LabUpgradesButton OnPointerClick");
            Run("LabUpgrades/LabUpgradeShuttleSpeed/buyButton OnPointerClick");
            Run("LabUpgrades/LabUpgradeShuttleSpeed/buyGemsButton OnPointerClick");
            Assert.Equal((0, 99f, 19), (Data.labUpgradeShuttleSpeed, Data.alienDNA, Data.gems));

            Data.alienDNA = 100f;
            Data.gems = 50;
            // The DNA buy takes 100 for level 1 and the gem buy then takes all 50 gems for level
            // 2; the next price reads 2.5K.
            Run("LabUpgrades/LabUpgradeShuttleSpeed/buyButton OnPointerClick");
            Run("LabUpgrades/LabUpgradeShuttleSpeed/buyGemsButton OnPointerClick");
            Assert.Equal((2, 0f, 0), (Data.labUpgradeShuttleSpeed, Data.alienDNA, Data.gems));
            Assert.Equal(0.5f, Data.labUpgradeShuttleSpeedValue);
            Assert.Equal("2.5K", Text("LabUpgrades", "LabUpgradeShuttleSpeed/costText"));
        }

        [Fact]
        public void GoldIncomeMultipliesWhatACreatureEarnsAlsoAfterARestart()
        {
            Data.alienDNA = 100f;
            // A level-3 creature earns 6 per second once gold income is doubled, and the value 2
            // is kept through a quit and relaunch.
            Run("GameController DebugSpawn 3");
            Run("LabUpgradesButton OnPointerClick");
            Run("LabUpgrades/LabUpgradeGoldIncome/buyButton OnPointerClick");
            Run("wait 0.1");
            Assert.Equal(6f, GameController.instance.Creatures[^1].GetComponent<CreatureMover>().CPScurrent);
            Assert.Equal("Gold income x 2", Text("LabUpgrades", "LabUpgradeGoldIncome/upgradeGrade"));

            ComeBackAfter(0);
            Assert.Equal(2f, Data.labUpgradeGoldIncomeValue);
        }

        [Fact]
        public void CheaperResearchLowersTheAlienDnaPricesOfLabUpgradesAndBiomes()
        {
            // 20 gems buy cheaper research; reopening the window shows gold income at 90 DNA,
            // where the test above bought it for 100.
            Data.gems = 20;
            Run("LabUpgradesButton OnPointerClick");
            Run("LabUpgrades/LabUpgradeCheaperResearch/buyGemsButton OnPointerClick");
            Run("LabUpgrades OnWindowHideTop");
            Run("LabUpgradesButton OnPointerClick");
            Assert.Equal("90", Text("LabUpgrades", "LabUpgradeGoldIncome/costText"));

            // The biome upgrade's DNA price reads 90 as well.
            Hatch(5, BiomeEnum.SWAMP);
            Run("BiomesButton OnPointerClick");
            Assert.Equal("90", Text("ResearchAlien", "biomeUpgradeButton/upgradeCostText"));
        }

        [Fact]
        public void ShuttleUpgradesLowerTheLaunchFuelAndShortenTheFlight()
        {
            // 40 gems buy one level each of shuttle fuel and speed; the shuttle then needs 9000
            // fuel and a flight takes 2880 seconds.
            Data.gems = 40;
            Run("LabUpgradesButton OnPointerClick");
            Run("LabUpgrades/LabUpgradeShuttleFuel/buyGemsButton OnPointerClick");
            Run("LabUpgrades/LabUpgradeShuttleSpeed/buyGemsButton OnPointerClick");
            Run("LabUpgrades OnWindowHideTop");
            Run("ShuttleButton OnPointerClick");
            Assert.Contains("progressFuelValueText: 0/9000", Run("look Shuttle"));
            Assert.Equal(2880, Data.shuttle.flying.HowMuchSecondsToFly);
        }
    }
}
