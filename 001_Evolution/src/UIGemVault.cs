using UnityEngine;
using UnityEngine.UI;
using Dagon;

/// <summary>
/// Premium currency vault window: the gems merges have put in the vault, sold as one purchase.
/// </summary>
public class UIGemVault : UIBaseWindow
{
    [DagonInjection]
    private IInAppManager inAppManager;

    /// <summary>
    /// The catalogue's gem vault.
    /// </summary>
    private ProductStruct _product => InAppManager.productDNABank;

    public Text gemsValueText;
    public Text gemsBonusInfoText;
    public Text gemsBonusValue;
    public Button buyButton;
    public Text buyButtonText;
    public UIButtonInfoWidget LevelInfoWidget;
    public Text bonusLevelText;
    public Text bonusCapacityText;
    public Text bonusAmountText;
    public Text bonusLevelNextText;
    public Text bonusCapacityNextText;
    public Text bonusAmountNextText;

    public Text valueGemVaultOffer;
    public Text valueBonusGemVaultOffer;

    /// <summary>
    /// The gems the vault holds, and its bonus a merge and capacity at its level (the purchase
    /// level) and the next.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        int level = _gameController._dataManager.purchaseLevel;
        gemsValueText.text = _gameController._dataManager.playerModel.gemVaultStock.ToString();
        gemsBonusValue.text = _gameController.GemVaultBonus(level).ToString();
        bonusLevelText.text = level.ToString();
        bonusCapacityText.text = _gameController.GemVaultCapacity(level).ToString();
        bonusAmountText.text = gemsBonusValue.text;
        bonusLevelNextText.text = (level + 1).ToString();
        bonusCapacityNextText.text = _gameController.GemVaultCapacity(level + 1).ToString();
        bonusAmountNextText.text = _gameController.GemVaultBonus(level + 1).ToString();
        buyButtonText.text = inAppManager.GetProductLocalizedPriceString(_product.name);
    }

    /// <summary>
    /// Buys the vault's gems; the store grants them once the purchase is paid.
    /// </summary>
    public void OnBuyButtonPressed()
    {
        inAppManager.BuyProductID(_product);
        Hide();
    }
}
