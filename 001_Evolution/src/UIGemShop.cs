/*
 * Runs the gem shop window. On enable it shows the purchase level with a fill bar and fills six
 * shop items from the in-app manager's products, or hides every item when the manager reports
 * stateless. It also shows the gem vault's stock and localized price. Each buy method shows a
 * waiting message, calls BuyProduct with a product number, and replaces the message with success
 * or error text in the callback. OpenTab switches between three tab containers.
 */
using UnityEngine;
using UnityEngine.UI;
using Dagon;

public class UIGemShop : UIBaseWindow
{
    /// <summary>
    /// OnEnable and every buy method call this directly, so it must be injected before the window
    /// is enabled.
    /// </summary>
    [DagonInjection]
    private IInAppManager inAppManager;

    public GameObject[] tabContainers;
    public GameObject[] tabButtonsIn;
    public Text levelCurrentText;
    public Image levelProgressImage;
    public UIShopItem[] shopItems;
    public GameObject gemVaultItem;

    public Text priceGemVault;
    public Text valueGemVault;
    public Text valueGemVaultOffer;
    public Button gemVaultButton;
    public GameObject gemVaultNoAdsLabel;

    public Button offerWallButtton;
    public Text offerWallButttonText;

    void Start()
    {
    }

    /// <summary>
    /// Hides all three containers and then shows tabNum; tabNum must be 0 to 2, and both arrays
    /// need at least three entries.
    /// </summary>
    public void OpenTab(int tabNum)
    {
        for (int i = 0; i < 3; i++)
        {
            tabContainers[i].SetActive(false);

            // Button.colors returns a ColorBlock struct copy, so the change takes effect only when
            // the block is assigned back.
            ColorBlock colorBlockIn = tabButtonsIn[i].GetComponent<Button>().colors;
            colorBlockIn.colorMultiplier = 1f;
            colorBlockIn.normalColor = colorBlockIn.normalColor;
            tabButtonsIn[i].GetComponent<Button>().colors = colorBlockIn;
        }

        tabContainers[tabNum].SetActive(true);

        ColorBlock colorBlockOut = tabButtonsIn[tabNum].GetComponent<Button>().colors;
        tabButtonsIn[tabNum].GetComponent<Button>().colors = colorBlockOut;
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // The purchase level and the way to the next one (each level a multiplier of purchased gems).
        levelCurrentText.text = _gameController._dataManager.purchaseLevel.ToString();
        // Fill is (level + 1) / multiplier count; for example, level 2 with 5 multipliers gives 3
        // / 5 = 0.6.
        int progress = _gameController._dataManager.purchaseLevel + 1;
        int max = InAppManager.purchaseLevelMult.Length;
        // Both operands are cast to float, because integer division would give 0 for any level
        // below the last.
        levelProgressImage.fillAmount = ((float)progress) / ((float)max);

        UpdateInAppState();
        valueGemVault.text = _gameController._dataManager.playerModel.gemVaultStock.ToString();
        // The price is looked up by the vault product's name, which returns the store's localized
        // price string.
        priceGemVault.text = inAppManager.GetProductLocalizedPriceString(InAppManager.productDNABank.name);
    }

    private void UpdateInAppState()
    {
        if (inAppManager.IsStateless())
        {
            foreach (var shopItem in shopItems)
            {
                shopItem.gameObject.SetActive(false);
            }
        }
        else
        {
            InAppProduct[] products = inAppManager.GetInAppProducts();

            // Exactly six items are filled, so both shopItems and the product array need at least
            // six entries.
            for (int i = 0; i < 6; i++)
            {
                shopItems[i].gemsQuantity = products[i].quantity + "";
                shopItems[i].priceText.text = products[i].price + " " + products[i].priceCurrency;

                // OnEnable runs on every opening, so without this removal each opening would add
                // one more purchase call to the button.
                shopItems[i].buyButton.onClick.RemoveAllListeners();

                // Copying the index gives each lambda its own value; capturing i would leave every
                // button with the value 6 after the loop ends.
                int productIndex = i;
                shopItems[i].buyButton.onClick.AddListener(() =>
                    this.Buy_Bundle(products[productIndex].productType)
                );

                // The widget starts hidden and is shown again only for a known bonus or discount
                // type. A bonus is checked before a discount, so a bonus wins when both are set.
                shopItems[i].bonusWidget.SetActive(false);
                if (products[i].hasBonus)
                {
                    if (products[i].bonusType == ShopBonusStruct.ShopBonusType.BONUS_PROMOTIONAL)
                    {
                        shopItems[i].bonusImage.sprite = Resources.Load<Sprite>("Decorations/better_shop_promo_flag");
                        shopItems[i].bonusGemsQuantity = products[i].bonusQuantity + "";
                        shopItems[i].bonusWidget.SetActive(true);
                    }
                    else if (products[i].bonusType == ShopBonusStruct.ShopBonusType.BONUS_VALUE)
                    {
                        shopItems[i].bonusImage.sprite = Resources.Load<Sprite>("Decorations/better_shop_plus");
                        shopItems[i].bonusGemsQuantity = products[i].bonusQuantity + "";
                        shopItems[i].bonusWidget.SetActive(true);
                    }
                }
                else if (products[i].hasDiscount)
                {
                    if (products[i].discountType == ShopBonusStruct.ShopBonusType.DISCOUNT_PERCENTAGE)
                    {
                        shopItems[i].bonusImage.sprite = Resources.Load<Sprite>("Decorations/better_shop_percent");
                        // A percentage discount shows, for example, 20%, while a free discount
                        // shows the quantity followed by the discount currency.
                        shopItems[i].bonusGemsQuantity = products[i].discountQuantity + "%";
                        shopItems[i].bonusWidget.SetActive(true);
                    }
                    else if (products[i].discountType == ShopBonusStruct.ShopBonusType.FREE)
                    {
                        shopItems[i].bonusImage.sprite = Resources.Load<Sprite>("Decorations/better_shop_free");
                        shopItems[i].bonusGemsQuantity = products[i].discountQuantity + " " + products[i].discountPriceCurrency;
                        shopItems[i].bonusWidget.SetActive(true);
                    }
                }

                shopItems[i].specialWidget.SetActive(false);
                if (products[i].hasSpecial)
                {
                    shopItems[i].specialWidget.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// bundleId is passed to the store as the product type; the waiting message stays up until the
    /// callback hides it.
    /// </summary>
    public void Buy_Bundle(int bundleId)
    {
        UIMessage.instance.Show("Waiting for confirmation from the store." +
                                " It could take 3-10 seconds depends on your network connection.");

        inAppManager.BuyProduct(bundleId,
        (succeeded, id, message) =>
        {
            // The waiting box closes; the result takes its place.
            UIMessage.instance.Hide();

            if (succeeded)
            {
                UIMessage.instance.Show("You can now enjoy your purchase! Thank you for your support.");
            }
            else
            {
                UIMessage.instance.Show("An error has been occurred during the purchase. Please try again.");
            }
        });
    }

    public void Buy_Bundle_LimitedOffer()
    {
        UIMessage.instance.Show("Waiting for confirmation from the store." +
                                " It could take 3-10 seconds depends on your network connection.");

        // Unlike Buy_Bundle, the product number here is fixed instead of coming from a shop item's
        // listing.
        int productType = 7;

        inAppManager.BuyProduct(productType,
                                (succeeded, id, message) =>
        {
            UIMessage.instance.Hide();

            if (succeeded)
            {
                UIMessage.instance.Show("You can now enjoy your purchase! Thank you for your support.");
            }
            else
            {
                UIMessage.instance.Show("An error has been occurred during the purchase. Please try again.");
            }
        });
    }

    public void Buy_Bundle_GemVault()
    {
        UIMessage.instance.Show("Waiting for confirmation from the store." +
                                " It could take 3-10 seconds depends on your network connection.");

        // The gem vault is the catalogue's product 8.
        inAppManager.BuyProduct(8,
        (succeeded, id, message) =>
        {
            UIMessage.instance.Hide();

            if (succeeded)
            {
                UIMessage.instance.Show("You can now enjoy your purchase! Thank you for your support.");
            }
            else
            {
                UIMessage.instance.Show("An error has been occurred during the purchase. Please try again.");
            }
        });
    }

    public void ShowOfferWall()
    {
        _gameController.ShowOfferwall();
    }
}
