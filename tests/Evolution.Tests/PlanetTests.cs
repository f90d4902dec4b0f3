/*
 * Tests the planet scene, which is loaded as scene 2 right after launch, through the
 * GameControllerPlanet singleton. The tests cover the starting DNA bank of 50, buying creatures
 * with DNA, merging neighbours under the kitty tutorial, and keeping DNA after a quit.
 */
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class PlanetTests : Game
    {
        public PlanetTests()
        {
            Launch();
            Run("load 2");
        }

        private static GameControllerPlanet Planet => GameControllerPlanet.instance;

        [Fact]
        public void ThePlanetStartsWithItsBankPricesTheKittyAndOneCreature()
        {
            Assert.Contains("DNABank/balanceText: 50", Run("look DNABank"));
            Assert.Equal(50f, ValSettings.state.pricesVar.priceAD);
            Assert.Single(Planet.creaturesArray);
            Assert.Contains("UIKitty/BubbleTutor/text: Buy a creature", Run("look UIKitty"));
            Assert.Contains("levelText: Level 1", Run("look GameControllerPlanet/UIPlanetIngame"));
        }

        [Fact]
        public void ACreatureIsBoughtForItsPriceInDnaAndNotWithoutIt()
        {
            // A level-3 creature costs 10 DNA, taking the bank from 50 to 40. The level-4 buy
            // leaves both the DNA and the creature count unchanged.
            Run("GameControllerPlanet/UIPlanetIngame OnBuyPressed 3");
            Assert.Equal(40f, Planet.dnaValue);
            Assert.Equal(2, Planet.creaturesArray.Count);
            Run("GameControllerPlanet/UIPlanetIngame OnBuyPressed 4");
            Assert.Equal(40f, Planet.dnaValue);
            Assert.Equal(2, Planet.creaturesArray.Count);
        }

        [Fact]
        public void TwoNeighboursOfOneLevelMergeAndTheTutorialEndsAfterItsSecondStep()
        {
            Run("GameControllerPlanet/UIPlanetIngame OnBuyPressed 1");
            // OnMouseUp is sent to the first creature, and it merges with its level-1 neighbour
            // into a single level-2 creature; the kitty then says "Well done".
            Planet.creaturesArray[0].SendMessage("OnMouseUp");
            Assert.Single(Planet.creaturesArray);
            Assert.Equal(2, Planet.creaturesArray[0].GetComponent<Creature>().level);
            Assert.Contains("Well done", Run("look UIKitty"));

            // Two more buys and a merge leave two creatures. That second merge completes the
            // tutorial and removes the kitty model.
            Run("GameControllerPlanet/UIPlanetIngame OnBuyPressed 1");
            Run("GameControllerPlanet/UIPlanetIngame OnBuyPressed 1");
            Planet.creaturesArray[1].SendMessage("OnMouseUp");
            Assert.Equal(2, Planet.creaturesArray.Count);
            Assert.True(ValSettings.state.TutorialDone);
            Assert.Null(GameObject.Find("UIKitty/KittyModel"));
        }

        [Fact]
        public void EarnedDnaIsKeptForTheNextStart()
        {
            Run("GameControllerPlanet AddDna 10");
            Assert.Contains("DNABank/balanceText: 60", Run("look DNABank"));
            // Host.Quit saves the 60 DNA, and a fresh launch reads it back when scene 2 is loaded.
            Host.Quit();

            Launch();
            Run("load 2");
            Assert.Equal(60f, Planet.dnaValue);
        }
    }
}
