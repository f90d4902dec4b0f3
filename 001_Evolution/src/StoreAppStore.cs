using UnityEngine.Purchasing;

/// <summary>
/// Магазин сборки: покупка идёт через Unity IAP. _MRGS — артикул, который решает MRGS;
/// StoreNotAvailable — товара в этом магазине нет.
/// </summary>
public class StoreAppStore
{
    public const string _MRGS = "_MRGS";
    public const string StoreNotAvailable = "";

    public static IStoreController controller;

    public void produceProduct(ProductStruct inProductStruct)
    {
        controller.InitiatePurchase(inProductStruct.StoreID);
    }
}
