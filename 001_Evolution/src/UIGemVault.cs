using UnityEngine;
using UnityEngine.UI;
using Dagon;

/// <summary>
/// Premium currency vault window; the opening and buy handlers do nothing.
/// </summary>
public class UIGemVault : UIBaseWindow
{
    [DagonInjection]
    private IInAppManager inAppManager;

    /// <summary>
    /// _product is readonly and never set, so it keeps the default value of its type.
    /// </summary>
    private readonly ProductStruct _product;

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

    protected override void OnEnable()
    {
    }

    public void OnBuyButtonPressed()
    {
    }
}
