/*
 * Drives the game's reward and ad windows through text commands given to Run, which name an object
 * and a method to call on it, and checks the gems, DNA and coins kept in PersistentData. The
 * constructor makes rewarded videos available, launches the game and enters the main scene before
 * each test. The no-video test then turns videos off and launches again, so its own Launch sees
 * the new setting. Run("look X") returns the text of X's children as "X/child: value" lines, which
 * the asserts search. Logged returns what was written while its action ran.
 */
using System;
using Evolution.Enums;
using Evolution.Models;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class AdsTests : Game
    {
        public AdsTests()
        {
            // Set before Launch so that the game it starts has videos to show.
            RewardedAd.VideosAvailable = true;
            Launch();
            EnterMainScene();
        }

        private static PersistentData Data => PersistentData.Instance;

        [Fact]
        public void AWatchedVideoPaysItsWindowsGemsAndTheNextWaitsForTheCooldown()
        {
            Run("FreeGemsButton OnPointerClick");
            Assert.Contains("FreeGems/rewardText: 10", Run("look FreeGems"));
            Run("FreeGems OnGetRewardClick");
            Assert.Equal(10, Data.gems);
            // The next free gems are timed 15 minutes ahead. The range allows for the time spent
            // between paying and this check.
            Assert.InRange((Data.noAdsModel.buyGemTimer - DateTime.Now).TotalMinutes, 14.9, 15);
            Assert.Null(GameObject.Find("FreeGems"));
            Assert.Contains("VideoButton/cooldownWidget/cooldownText: 30s", Run("look VideoButton"));

            // A second video inside the 30 s cooldown pays nothing and opens the noVideo window
            // instead, so the gems stay at 10.
            Run("ShareLinkButton OnPointerClick");
            Run("ShareLink OnGetRewardClick");
            Assert.Equal(10, Data.gems);
            Assert.NotNull(GameObject.Find("UIEnvironment/noVideo"));

            // After 30 simulated seconds the cooldown is over and the share link pays its 10 gems:
            // 10 + 10 = 20.
            Run("wait 30");
            Run("ShareLink OnGetRewardClick");
            Assert.Equal(20, Data.gems);
            // The short wait gives the gem bar a frame to show the new count.
            Run("wait 0.1");
            Assert.Contains("gemBarManager/gemsText: 20", Run("look UIEnvironment/gemBarManager"));
        }

        [Fact]
        public void WithNoVideoToShowTheNoVideoWindowOpensAndNothingIsPaid()
        {
            // Overrides the constructor's setting, then launches and enters the scene again so the
            // game starts with no video.
            RewardedAd.VideosAvailable = false;
            Launch();
            EnterMainScene();
            Run("NoVideoRewardButton OnPointerClick");
            Run("NoVideoReward GetRewards");
            Assert.NotNull(GameObject.Find("UIEnvironment/noVideo"));
            Assert.Equal(0, Data.gems);
            Assert.Equal(0f, Data.alienDNA);
        }

        [Fact]
        public void RewardWindowsPayDnaAndGemsCoinsOrARandomOffer()
        {
            Run("NoVideoRewardButton OnPointerClick");
            Run("NoVideoReward GetRewards");
            // The no-video reward window pays 20 DNA and 3 gems when a video is available.
            Assert.Equal(20f, Data.alienDNA);
            Assert.Equal(3, Data.gems);

            Run("InterstitialRewardButton OnPointerClick");
            Assert.Contains("InterstitialReward/rewardText: 100", Run("look InterstitialReward"));
            Run("InterstitialReward OnGetButtonPressed");
            Assert.Equal(100f, Data.Coins);

            Run("VideoOfferButton OnPointerClick");
            Run("VideoOffer OnYesPressed");
            Run("wait 0.1");
            // The offer pays one of two rewards at random, either 5 gems or 16 coins on top of the
            // earlier 3 gems and 100 coins, so either result passes.
            Assert.True(Data.gems >= 3 + 5 || Data.Coins >= 100f + 16f);
            Assert.Null(GameObject.Find("VideoOffer"));
        }

        [Fact]
        public void TheOfferwallOpensThroughTheOfferwallStandIn()
        {
            string log = Logged(() => AdManager.instance.showOfferwall(OfferWallEnum.IRONSOURCE));
            Assert.Contains("Offerwall: IRONSOURCE", log);
        }

        [Fact]
        public void ARewardFliesToItsCounterAndIsAddedOnlyForKindsItPays()
        {
            // GetReward adds a goldDna reward to alienDNA, shows the flying coinTextFX clone and
            // returns true. A skin reward returns false.
            Assert.True(RewardsManager.instance.GetReward(new RewardModel { type = RewardType.goldDna, value = 7f }));
            Assert.Equal(7f, Data.alienDNA);
            Assert.NotNull(GameObject.Find("coinTextFX(Clone)"));
            Assert.False(RewardsManager.instance.GetReward(new RewardModel { type = RewardType.skin, value = 1f }));
        }
    }
}
