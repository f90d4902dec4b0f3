/*
 * Holds a shop bundle's button and labels. priceText returns priceGem, and the two quantity
 * properties only set text, writing into valueGem and bonusGem.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIShopItem : MonoBehaviour
{
    public int bundleId;
    public Text priceGem;
    public Text valueGem;
    public Text bonusGem;
    public GameObject noAdsLabel;

    public Button buyButton;
    public GameObject bonusWidget;
    public Image bonusImage;
    public GameObject specialWidget;

    public Text priceText => priceGem;

    public string gemsQuantity
    {
        set { valueGem.text = value; }
    }

    public string bonusGemsQuantity
    {
        set { bonusGem.text = value; }
    }
}
