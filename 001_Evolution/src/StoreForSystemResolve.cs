using System.Collections.Generic;
using System.Linq;
using MRGS;
using UnityEngine;

/// <summary>
/// Система покупок платформы и артикулы каталога (InAppManager.products) в ней: Android продаёт
/// через MRGS, остальные платформы — через Unity IAP с артикулами App Store.
/// </summary>
public static class StoreForSystemResolve
{
    private static Dictionary<string, ProductStruct> catalogue = new Dictionary<string, ProductStruct>();
    private static readonly StoreAppStore store = new StoreAppStore();

    public static void initialize()
    {
        catalogue = InAppManager.products.ToDictionary(product => product.name);
    }

    public static string getMainName(string inName) => inName;

    public static PurchaseSystem getPurchaseSystem() =>
        Application.platform == RuntimePlatform.Android ? PurchaseSystem.Android : PurchaseSystem.Apple;

    public static string getSKUForName(string inName)
    {
        if (inName == null || !catalogue.TryGetValue(inName, out ProductStruct product) || product.StoreSKU == null)
            return StoreAppStore.StoreNotAvailable;
        return getPurchaseSystem() == PurchaseSystem.Android ? product.StoreSKU.Android : product.StoreSKU.Apple;
    }

    public static StoreAppStore getStore() => store;
}
