/*
 * Shown when gems run short. On each enable it reads the in-app item under INAPP_KEY_NO_SALE and
 * fills the pack's boost values and localized price. The buy button is disabled once the item is
 * consumed, and the refresh is skipped when the config, the button, the value text or the item is
 * missing. The bank button invokes GameController's InAppsSpecialPacks after its click delay and
 * hides the window.
 */
using Evolution.DBs;
using UnityEngine;
using Evolution.Managers;
using UnityEngine.UI;

public class UIMessageNoGems : UIBaseWindow {

    [DagonInjection]
    private IInAppManager inAppManager;

    public Button boostDNAButton;

    public Text boostDNAValue;
    public Text boostDNAValueOffer;
    public Text boostDNAPriceText;

    protected override void OnEnable() {
        base.OnEnable();
        RefreshButtonsState();
      
    }

    private void RefreshButtonsState() {
        var noSaleOffers = DBGameConfig.Instance.gameConfigItem.settings.noSaleOffers;
        if (noSaleOffers != null && boostDNAButton != null && boostDNAValue != null) {
            var boostPackItem = inAppManager.GetItemById(noSaleOffers.INAPP_KEY_NO_SALE);
            if (boostPackItem != null) {
                boostDNAButton.interactable = boostPackItem.isConsumed == false;
                boostDNAValue.text = noSaleOffers.NO_SALE_EGG_PACK_BOOST_VALUE.ToString();
                boostDNAValueOffer.text = noSaleOffers.OFFERS_EGG_PACK_BOOST_VALUE.ToString();
                boostDNAPriceText.text = boostPackItem.priceLocaleString;
            }
        }
        
    }

    public void OnDNABankPressed() {
        GameController.instance.Invoke("InAppsSpecialPacks", GameController.instance.delayTimeClicker);
        Hide();
    }
}
