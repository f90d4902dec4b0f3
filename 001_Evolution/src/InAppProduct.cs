/// <summary>
/// Плитка магазина: товар каталога (productType — его номер), кристаллы и цена магазина.
/// </summary>
public class InAppProduct
{
    public int productType;
    public int quantity;
    public decimal price;
    public string priceCurrency;

    public bool hasBonus;
    public ShopBonusStruct.ShopBonusType bonusType;
    public int bonusQuantity;
    public bool hasDiscount;
    public ShopBonusStruct.ShopBonusType discountType;
    public int discountQuantity;
    public string discountPriceCurrency;
    public bool hasSpecial;
}
