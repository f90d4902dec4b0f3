/*
 * Tests the starter and weekly offer banners and their purchases in the main scene. Offers is a
 * ref property, so tests write straight into PersistentData.Instance.offerData, a struct, and not
 * into a copy of it. Purchases go through UnityPurchasing; in these tests a purchase is paid only
 * after PayNextPurchase, and an unpaid purchase changes nothing.
 */
using Evolution.Models;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace Evolution.Tests
{
    public class OfferTests : Game
    {
        public OfferTests()
        {
            Launch();
            EnterMainScene();
        }

        private static ref OffersStruct Offers => ref PersistentData.Instance.offerData;

        [Fact]
        public void TheStarterBannerCountsDownAcrossARestartAndGoesWhenItsTimeIsOut()
        {
            Run("wait 2");
            // Two seconds into the 24-hour starter countdown, the banner reads 23:59:5x. After an
            // hour away the saved time left must lie between 86390 and 86398 seconds.
            Assert.Contains("OfferStarterButton/timerText: 0d 23:59:5", Run("look OfferStarterButton"));
            ComeBackAfter(3600);
            Assert.InRange(Offers.starterOfferTimeLeft, 86390f, 86398f);

            // With one second left, two seconds of play end the starter offer and remove its
            // banner. The weekly banner then shows its seven-day countdown.
            Offers.starterOfferTimeLeft = 1f;
            Run("wait 2");
            Assert.StartsWith("no active object", Run("look OfferStarterButton"));
            Assert.Contains("OfferWeeklyButton/timerText: 6d 23:59:", Run("look OfferWeeklyButton"));
        }

        [Fact]
        public void OnlyAPaidPackClosesItsOffer()
        {
            Run("OfferStarterButton OnPointerClick");
            Run("OfferStarter OnBuyButtonPressed");
            Run("wait 0.1");
            Assert.False(Offers.starterOfferClaimed);
            Assert.NotNull(GameObject.Find("OfferStarterButton"));

            // Only the second, paid buy claims the starter offer. It leaves the weekly offer open,
            // grants 250 gems and removes the starter banner.
            UnityPurchasing.PayNextPurchase();
            Run("OfferStarterButton OnPointerClick");
            Run("OfferStarter OnBuyButtonPressed");
            Run("wait 0.1");
            Assert.Equal((true, false, 250), (Offers.starterOfferClaimed, Offers.weeklyOfferClaimed, PersistentData.Instance.gems));
            Assert.Null(GameObject.Find("OfferStarterButton"));
        }

        [Fact]
        public void AGemSpendRefusedOpensTheNoGemsWindowWhoseButtonOpensTheShop()
        {
            // A merge is done first. With no gems the x2 gem buy is refused, and the no-gems
            // window opens with a 0.99 price; its button closes that window and opens the shop.
            MergeThreeOfLevelOne();
            Run("X2Button OnPointerClick");
            Run("X2 OnGemsButtonPressed");
            Assert.Contains("UIEnvironment/noGems/boostDNAPriceText: $0.99", Run("look UIEnvironment/noGems"));

            Run("UIEnvironment/noGems/boostDNAButton OnPointerClick");
            Run("wait 0.5");
            Assert.Null(GameObject.Find("UIEnvironment/noGems"));
            Assert.NotNull(GameObject.Find("Shop"));
        }

        [Fact]
        public void TheOffersCheatOpensTheOfferWindows()
        {
            UIEnvironment.instance.developerPanel.SetActive(true);
            Run("UIEnvironment/developerPanel/CheatOffers OnPointerClick");
            Assert.NotNull(GameObject.Find("OfferStarter"));
            Assert.NotNull(GameObject.Find("OfferWeekly"));
        }
    }
}
