/// <summary>
/// Значок плитки магазина: бонус или скидка.
/// </summary>
public struct ShopBonusStruct
{
    public enum ShopBonusType
    {
        BONUS_PROMOTIONAL,
        BONUS_VALUE,
        DISCOUNT_PERCENTAGE,
        FREE
    }
}
