/*
 * Opens the shop in the main scene before each test and reads the product texts under "Shop"
 * through the Text helper, to check the listed gem amounts, the localized prices and what paid and
 * unpaid purchases grant.
 */
using Evolution.Models;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

namespace Evolution.Tests
{
    public class ShopTests : Game
    {
        public ShopTests()
        {
            Launch();
            EnterMainScene();
            Run("GameController/_uiIngame OnShopPressed");
        }

        private static string Text(string path) => Child("Shop", path).GetComponent<Text>().text;

        [Fact]
        public void TheShopShowsEachProductsGemsAndItsLocalPrice()
        {
            // Each item shows its gem amount and a price with a currency code: item0 sells 100
            // gems for 0.99 USD and item5 sells 10000 for 49.99 USD.
            Assert.Equal(("100", "0.99 USD"), (Text("item0/valueGem"), Text("item0/priceGem")));
            Assert.Equal(("10000", "49.99 USD"), (Text("item5/valueGem"), Text("item5/priceGem")));
        }

        [Fact]
        public void AnUnpaidPurchaseGrantsNothingAndAPaidOneBringsItsGems()
        {
            // An unpaid purchase keeps the gems at 0 and shows an error message. The paid item1
            // adds 500 gems, and the unpaid gem vault bundle adds nothing.
            Run("Shop/item1/buyButton OnPointerClick");
            Assert.Equal(0, PersistentData.Instance.gems);
            Assert.StartsWith("An error", UIMessage.instance.messageText.text);

            UnityPurchasing.PayNextPurchase();
            Run("Shop/item1/buyButton OnPointerClick");
            Assert.Equal(500, PersistentData.Instance.gems);
            Assert.StartsWith("You can now enjoy", UIMessage.instance.messageText.text);

            Run("Shop Buy_Bundle_GemVault");
            Assert.Equal(500, PersistentData.Instance.gems);
        }
    }
}
