using Evolution.Models;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class GiftTests : Game
    {
        public GiftTests()
        {
            Launch();
            EnterMainScene();
        }

        [Fact]
        public void TheChristmasGiftFliesItsGemsInOnceAndIsNotGivenAgain()
        {
            Run("XMasGiftButton OnPointerClick");
            Run("XMasGift OnCollectPressed");
            Run("wait 1.5");
            Assert.NotNull(GameObject.Find("XMasGift/gemObject(Clone)"));
            Assert.Equal(0, PersistentData.Instance.gems);
            Run("wait 1");
            Assert.Equal(15, PersistentData.Instance.gems);
            Assert.Null(GameObject.Find("XMasGift"));

            Run("XMasGiftButton OnPointerClick");
            Run("XMasGift OnCollectPressed");
            Run("wait 2.5");
            Assert.Equal(15, PersistentData.Instance.gems);
        }
    }
}
