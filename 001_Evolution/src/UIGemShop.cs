using UnityEngine;
using UnityEngine.UI;
using Dagon;

/// <summary>
/// Gem shop window: tab switching, the level bar and the store product list, and three purchase
/// flows.
/// </summary>
public class UIGemShop : UIBaseWindow
{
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

    public void OpenTab(int tabNum)
    {
        // Exactly three tabs are assumed; both arrays need at least three entries.
        for (int i = 0; i < 3; i++)
        {
            tabContainers[i].SetActive(false);

            ColorBlock colorBlockIn = tabButtonsIn[i].GetComponent<Button>().colors;
            colorBlockIn.colorMultiplier = 1f;
            // These assignments leave the colours as they are; only the multiplier is reset to 1.
            colorBlockIn.normalColor = colorBlockIn.normalColor;
            tabButtonsIn[i].GetComponent<Button>().colors = colorBlockIn;
        }

        tabContainers[tabNum].SetActive(true);

        ColorBlock colorBlockOut = tabButtonsIn[tabNum].GetComponent<Button>().colors;
        tabButtonsIn[tabNum].GetComponent<Button>().colors = colorBlockOut;
    }

    protected override void OnEnable()
    {
        levelCurrentText.text = GeneralController.Instance().getPlayerLevel().ToString();
        int progress = GeneralController.Instance().pointsToThisLevel();
        int max = GeneralController.Instance().pointsToNextLevel();
        // max must be non-zero; if it is 0, the division gives NaN or infinity.
        levelProgressImage.fillAmount = ((float)progress) / ((float)max);

        UpdateInAppState();
    }

    private void UpdateInAppState()
    {
        // With the in-app manager stateless, every product tile is hidden.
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

            // Six tiles are filled from products by index, so there must be at least six of each.
            for (int i = 0; i < 6; i++)
            {
                shopItems[i].gemsQuantity = products[i].quantity + "";
                shopItems[i].priceText.text = products[i].price + " " + products[i].priceCurrency;

                // Old listeners are removed so that reopening the window does not stack purchase
                // handlers.
                shopItems[i].buyButton.onClick.RemoveAllListeners();

                // The index is copied so that each closure keeps its own product and not the final
                // loop value.
                int productIndex = i;
                shopItems[i].buyButton.onClick.AddListener(() =>
                    this.Buy_Bundle((int)products[productIndex].productType)
                );

                shopItems[i].bonusWidget.SetActive(false);
                // A bonus takes precedence over a discount; a product carrying both shows only the
                // bonus badge.
                if (products[i].hasBonus)
                {
                    if (products[i].bonusType == ShopBonusStruct.ShopBonusType.BONUS_PROMOTIONAL)
                    {
                        shopItems[i].bonusImage.sprite = SpriteLoader.Instance().GetSprite("Decorations/better_shop_promo_flag");
                        shopItems[i].bonusGemsQuantity = products[i].bonusQuantity + "";
                        shopItems[i].bonusWidget.SetActive(true);
                    }
                    else if (products[i].bonusType == ShopBonusStruct.ShopBonusType.BONUS_VALUE)
                    {
                        shopItems[i].bonusImage.sprite = SpriteLoader.Instance().GetSprite("Decorations/better_shop_plus");
                        shopItems[i].bonusGemsQuantity = products[i].bonusQuantity + "";
                        shopItems[i].bonusWidget.SetActive(true);
                    }
                }
                else if (products[i].hasDiscount)
                {
                    if (products[i].discountType == ShopBonusStruct.ShopBonusType.DISCOUNT_PERCENTAGE)
                    {
                        shopItems[i].bonusImage.sprite = SpriteLoader.Instance().GetSprite("Decorations/better_shop_percent");
                        shopItems[i].bonusGemsQuantity = products[i].discountQuantity + "%";
                        shopItems[i].bonusWidget.SetActive(true);
                    }
                    else if (products[i].discountType == ShopBonusStruct.ShopBonusType.FREE)
                    {
                        shopItems[i].bonusImage.sprite = SpriteLoader.Instance().GetSprite("Decorations/better_shop_free");
                        shopItems[i].bonusGemsQuantity = products[i].discountQuantity + " " + products[i].discountPriceCurrency;
                        shopItems[i].bonusWidget.SetActive(true);
                    }
                }

                // The special badge is reset first so that it reflects only the current product.
                shopItems[i].specialWidget.SetActive(false);
                if (products[i].hasSpecial)
                {
                    shopItems[i].specialWidget.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Each purchase opens a waiting box, then closes it on the callback and shows success or an
    /// error.
    /// </summary>
    public void Buy_Bundle(int bundleId)
    {
        MessageBox waitingForResponse = new MessageBox("Waiting", "Waiting for confirmation from Google Play Store." +
                                                       " It could take 3-10 seconds depends on your network connection.");
        GameManager.MessageBoxs.CreateMessageBox(waitingForResponse);

        inAppManager.BuyProduct(bundleId,
        (succeeded, id, message) =>
        {
            // The store callback is marshalled through SyncCall so that the UI work runs on the
            // main thread.
            MessageBox.SyncCall(() =>
            {
                // The first EndWindow closes the waiting box; the one in each branch closes
                // whatever window is on top after that.
                MessageBox.EndWindow();

                if (succeeded)
                {
                    GameObject healthMonitorWidget = UIController.Instance().healthMonitorWidget;
                    healthMonitorWidget.GetComponent<UIHealthMonitor>().SendMessage("refreshHealthMonitor");

                    MessageBox.EndWindow();
                    MessageBox success = new MessageBox("Success", "You can now enjoy your purchase! Thank you for your support.");

                    GameManager.MessageBoxs.CreateMessageBox(success);

                    // Purchase analytics are recorded only after a success.
                    AnalyticsEvent.UpdatePurchaseCount(id);
                }
                else
                {
                    MessageBox.EndWindow();
                    MessageBox error = new MessageBox("Error", "An error has been occurred during the purchase. Please try again.");

                    GameManager.MessageBoxs.CreateMessageBox(error);
                }
            });
        });
    }

    public void Buy_Bundle_LimitedOffer()
    {
        MessageBox waitingForResponse = new MessageBox("Waiting", "Waiting for confirmation from Google Play Store." +
                                                       " It could take 3-10 seconds depends on your network connection.");
        GameManager.MessageBoxs.CreateMessageBox(waitingForResponse);

        // The limited offer is always bought as product type 7.
        int productType = 7;

        inAppManager.BuyProduct(productType,
                                (succeeded, id, message) =>
        {
            MessageBox.SyncCall(() =>
            {
                MessageBox.EndWindow();

                if (succeeded)
                {
                    GameObject healthMonitorWidget = UIController.Instance().healthMonitorWidget;
                    healthMonitorWidget.GetComponent<UIHealthMonitor>().SendMessage("refreshHealthMonitor");

                    UIIngameMenu.RefreshDataDisplay();

                    MessageBox.EndWindow();
                    MessageBox success = new MessageBox("Success", "You can now enjoy your purchase! Thank you for your support.");

                    GameManager.MessageBoxs.CreateMessageBox(success);

                    AnalyticsEvent.UpdatePurchaseCount(id);
                }
                else
                {
                    MessageBox.EndWindow();
                    MessageBox error = new MessageBox("Error", "An error has been occurred during the purchase. Please try again.");

                    GameManager.MessageBoxs.CreateMessageBox(error);
                }
            });
        });
    }

    public void Buy_Bundle_GemVault()
    {
        MessageBox waitingForResponse = new MessageBox("Waiting", "Waiting for confirmation from Google Play Store." +
                                                       " It could take 3-10 seconds depends on your network connection.");
        GameManager.MessageBoxs.CreateMessageBox(waitingForResponse);

        // The gem vault is always bought as product type 12.
        inAppManager.BuyProduct(12,
        (succeeded, id, message) =>
        {
            MessageBox.SyncCall(() =>
            {
                MessageBox.EndWindow();

                if (succeeded)
                {
                    GameObject healthMonitorWidget = UIController.Instance().healthMonitorWidget;
                    healthMonitorWidget.GetComponent<UIHealthMonitor>().SendMessage("refreshHealthMonitor");

                    UIIngameMenu.RefreshDataDisplay();

                    MessageBox.EndWindow();
                    MessageBox success = new MessageBox("Success", "You can now enjoy your purchase! Thank you for your support.");

                    GameManager.MessageBoxs.CreateMessageBox(success);

                    AnalyticsEvent.UpdatePurchaseCount(id);
                }
                else
                {
                    MessageBox.EndWindow();
                    MessageBox error = new MessageBox("Error", "An error has been occurred during the purchase. Please try again.");

                    GameManager.MessageBoxs.CreateMessageBox(error);
                }
            });
        });
    }

    public void ShowOfferWall()
    {
        MRGSAdController.MrgsAdController().DispatchAd(Dagon.AdvertismentType.OFFERWALL);
    }
}
