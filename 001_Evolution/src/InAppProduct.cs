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

    /// <summary>
    /// Нечего больше продать (выкупленная копилка кристаллов пуста); цена магазина строкой.
    /// </summary>
    public bool isConsumed;
    public string priceLocaleString;
}
