/*
 * Tests the upgrade panel and the boosters it controls: buying with coins, DNA and gems, refusal
 * without enough of them, x2 income, the merger cooldown, the piggy bank and the gem vault. Widget
 * finds the UpgradesController in the scene and returns its widget of type T, so tests can call
 * ApplyUpgrade without pressing buttons.
 */
using Object = UnityEngine.Object;
using Evolution.Models;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class UpgradeTests : Game
    {
        public UpgradeTests()
        {
            Launch();
            EnterMainScene();
        }

        private static PersistentData Data => PersistentData.Instance;

        private static T Widget<T>() where T : UIBuyUpgradeWidget => Object.FindObjectOfType<UpgradesController>().GetUpgradeBase<T>();

        [Fact]
        public void ThePanelShowsEachUpgradeOnItsTab()
        {
            Run("UpgradeButton OnPointerClick");
            // The combo line costs 500, and the egg spawn entry is hidden on the normal tab. The
            // epic tab hides the normal container.
            Assert.Equal("500", Child("Upgrade", "upgradeContainer/UpgradeComboLine/costTextButton").GetComponent<UnityEngine.UI.Text>().text);
            Assert.False(Child("Upgrade", "upgradeContainer/UpgradeEggSpawn").activeSelf);
            Run("Upgrade OnEpicSelectorClick");
            Assert.False(Child("Upgrade", "upgradeContainer").activeSelf);
            Assert.Equal("DNA Amount", Child("Upgrade", "upgradeContainerEpic/UpgradeDNABonus/descriptionText").GetComponent<UnityEngine.UI.Text>().text);
        }

        [Fact]
        public void CoinsDnaAndGemsBuyUpgradesWhoseEffectsReachTheGame()
        {
            Data.Coins = 600f;
            Data.gems = 20;
            Data.alienDNA = 50f;
            Run("UpgradeButton OnPointerClick");
            Run("Upgrade/upgradeContainer/UpgradeComboLine/thisButton OnPointerClick");
            Run("Upgrade/upgradeContainer/UpgradeMerger/thisButton OnPointerClick");
            Run("Upgrade OnEpicSelectorClick");
            Run("Upgrade/upgradeContainerEpic/UpgradeDNABonus/thisButton OnPointerClick");

            // The costs show up in the balances: the combo line takes 500 coins (600 to 100), the
            // merger 5 gems (20 to 15) and the DNA bonus 50 DNA (50 to 0).
            Assert.Equal((1, 1, 1), (Data.upgradesData.upgradeComboLine, Data.upgradesData.merger, Data.upgradesData.upgradeDNABonus));
            Assert.Equal((100f, 15, 0f), (Data.Coins, Data.gems, Data.alienDNA));
            // After these buys the combo boost is 2.5 and the DNA reward is 11, and the merger
            // then releases level-2 creatures.
            Assert.Equal(2.5f, EvolutionController.instance.ComboLineController.comboBoost);
            Assert.Equal(11f, GameController.instance.GetDNAReward(), 3);
            Run("GameController OnMergerPressed");
            Run("wait 2");
            Assert.Contains(Object.FindObjectsOfType<CreatureMover>(), c => c.creatureLevel == 2);
        }

        [Fact]
        public void WithTooLittleCurrencyNothingIsBoughtOrSpent()
        {
            // With 4 gems, neither the tap upgrade nor the merger upgrade is bought, and the gems
            // stay at 4.
            Data.gems = 4;
            Run("UpgradeButton OnPointerClick");
            Widget<UpgradeTap>().ApplyUpgrade();
            Widget<UpgradeMerger>().ApplyUpgrade();
            Assert.Equal((0, 0, 4), (Data.upgradesData.tapPower, Data.upgradesData.merger, Data.gems));
        }

        [Fact]
        public void ThePanelOpenedAgainSellsWhatGemsEarnedSinceAllow()
        {
            Run("UpgradeButton OnPointerClick");
            Run("wait 0.1");
            // Starting from 0 gems, buying the 5-gem merger after the reward leaves 5, so the
            // video must grant 10 gems even though the panel was hidden and opened again.
            Run("Upgrade OnHide");
            Run("FreeGemsButton OnPointerClick");
            Run("FreeGems OnGetRewardClick");
            Run("UpgradeButton OnPointerClick");
            Run("Upgrade/upgradeContainer/UpgradeMerger/thisButton OnPointerClick");
            Assert.Equal((1, 5), (Data.upgradesData.merger, Data.gems));
        }

        [Fact]
        public void EggQualitySellsAtItsExactPriceAndTheCollectiveBonusChargesTheTierItShows()
        {
            Data.alienDNA = 10f;
            Run("UpgradeButton OnPointerClick");
            // Egg quality costs exactly 10 DNA, leaving 0. The epic version shows +5.00% and costs
            // 100 DNA, taking 150 down to 50.
            Widget<UpgradeEggQuality>().ApplyUpgrade();
            Assert.Equal((1, 0f), (Data.upgradesData.eggQuality, Data.alienDNA));

            Data.alienDNA = 150f;
            Assert.Equal("+5.00%", Widget<UpgradeEggQualityEpic>().basetext.text);
            Widget<UpgradeEggQualityEpic>().ApplyUpgrade();
            Assert.Equal((1, 50f), (Data.upgradesData.eggQualityEpic, Data.alienDNA));
        }

        [Fact]
        public void ThePiggyShowsTheCoinsOfTheTimeAwayAndDoublesThemForAVideoOrTriplesThemForGems()
        {
            ComeBackAfter(35);

            UIPig piggy = GameController.instance.piggy;
            Assert.True(piggy.gameObject.activeSelf);
            // 35 seconds away collect 3 coins, and the video option doubles them to 6. After
            // Init(3, 35), the gem option spends all 10 gems and raises the coins from 6 to 12.
            Assert.Equal("Coins collected\n3\nCoins", piggy.coinsEarnedText.text);
            Run("GameController/piggy OnX2Pressed");
            Assert.Equal(6f, Data.Coins);
            Assert.False(piggy.gameObject.activeSelf);

            Data.gems = 10;
            piggy.Init(3f, 35f);
            piggy.OnX2GemsPressed();
            Assert.Equal((12f, 0), (Data.Coins, Data.gems));
        }

        [Fact]
        public void X2IsBoughtWithGemsOrComesFreeAtTheCountdownsEndAndDoublesTheWorldsIncome()
        {
            Data.gems = 30;
            Run("X2Button OnPointerClick");
            Run("X2 OnGemsButtonPressed");
            // x2 costs 20 gems, sets world 0's timer to 600 seconds and doubles its income. With
            // the timer at 0, the window closes after 31 seconds and gives a free boost of about
            // 300 seconds.
            Assert.Equal(10, Data.gems);
            Assert.InRange(Data.x2Data.eraTimers[0], 599f, 600f);
            Assert.Equal(2f, BoosterManager.IncomeMultiplier(0));

            Data.x2Data.eraTimers[0] = 0f;
            Run("X2Button OnPointerClick");
            Run("wait 31");
            Assert.False(GameObject.Find("X2"));
            Assert.InRange(Data.x2Data.eraTimers[0], 298f, 300f);
        }

        [Fact]
        public void TheMergerRunsItsCooldownUnlessGemsFinishItEarly()
        {
            MergerController merger = GameController.instance.mergerController;
            // With mCPS at 0, the second press falls within the cooldown, so two presses release
            // only 15 creatures. Finishing the cooldown with gems is refused at 98 and costs 99 at
            // 100, leaving 1 gem; it hides the merger object, and the next press releases 15 more.
            Data.playerModel.mCPS = 0;
            int before = Object.FindObjectsOfType<CreatureMover>().Length;
            Run("GameController OnMergerPressed");
            Run("wait 2");
            Run("GameController OnMergerPressed");
            Run("wait 2");
            Assert.Equal(before + 15, Object.FindObjectsOfType<CreatureMover>().Length);

            Data.gems = 98;
            Run("MergerSpeedupButton OnPointerClick");
            Run("MergerSpeedup OnSpeedupGemsPressed");
            Assert.True(merger.gameObject.activeSelf);
            Data.gems = 100;
            Run("MergerSpeedup OnSpeedupGemsPressed");
            Assert.Equal(1, Data.gems);
            Assert.False(merger.gameObject.activeSelf);
            Run("GameController OnMergerPressed");
            Run("wait 2");
            Assert.Equal(before + 30, Object.FindObjectsOfType<CreatureMover>().Length);
        }

        [Fact]
        public void AMergeFillsTheGemVaultUpToItsCapacityAndItsGemsComeOnlyWithAPaidPurchase()
        {
            // Starting from 98, three merges fill the vault only up to its capacity of 100. An
            // unpaid buy moves nothing; a paid one moves all 100 into gems and empties the vault.
            Data.playerModel.gemVaultStock = 98;
            for (int merge = 0; merge < 3; merge++) MergeThreeOfLevelOne();
            Run("GemVaultButton OnPointerClick");
            Assert.Equal(("100", "100", "$0.99"), (Child("GemVault", "gemsValueText").GetComponent<UnityEngine.UI.Text>().text,
                Child("GemVault", "bonusCapacityText").GetComponent<UnityEngine.UI.Text>().text, Child("GemVault", "buyButtonText").GetComponent<UnityEngine.UI.Text>().text));

            Run("GemVault/buyButton OnPointerClick");
            Assert.Equal((0, 100), (Data.gems, Data.playerModel.gemVaultStock));
            UnityEngine.Purchasing.UnityPurchasing.PayNextPurchase();
            Run("GemVaultButton OnPointerClick");
            Run("GemVault/buyButton OnPointerClick");
            Assert.Equal((100, 0), (Data.gems, Data.playerModel.gemVaultStock));
        }
    }
}
