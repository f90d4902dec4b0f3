/*
 * Connects Unity IAP to the game's own store layer. InitializePurchasing resolves each product's
 * store id, rebuilds the name lookup and, the first time, starts UnityPurchasing with this object
 * as listener; OnInitialized then keeps the controllers. BuyProduct or BuyProductID queue a gem
 * grant and pass the product to the resolved store. ProcessPurchase runs every queued grant and
 * reports success to the single pending callback, while OnPurchaseFailed drops the queue and
 * reports failure. GemsOf decides gem amounts from the leading number of the server id, or from
 * the vault's stock.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using MRGS;
using games.my.mrgs;
using games.my.mrgs.gameplay;

/// <summary>
/// Here we can parce all billing information like: SKU in GooglePlay, Apple Store, parce price to specific pay system, etc
/// </summary>
public class InAppManager :  IStoreListener,IInAppManager{

    /// <summary>
    /// Returned by GetProductLocalizedPriceString whenever no price can be read: an unavailable
    /// store id, or any exception during the lookup.
    /// </summary>
    public static readonly string nullProductLocalizedPriceString = "";

    /// <summary>
    /// Static, so both references outlive this instance; only OnInitialized writes them, and
    /// IsInitialized needs both to be non-null.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystem.

    /// <summary>
    /// Indexed by PersistentData.purchaseLevel in ActionProduct.run; with one entry, only level 0
    /// is in range, and every purchase is multiplied by 1.
    /// </summary>
    public static int[] purchaseLevelMult = { 1 };

    /// <summary>
    /// Declared alongside the products table: the gem vault, the starter pack and the weekly offer
    /// are set when the store is set up; the others are assigned nowhere.
    /// </summary>
    public static ProductStruct productDNABank, productLimitedOffer_1500, offerWeekly, productEraUnlocked, productStarterPack, productSmartBooster, productWeekendPack, productBoosterPack, productAscensionPack, productCoinsPack;

    /// <summary>
    /// A product's position is its productType for BuyProduct and GetInAppProducts, and
    /// InitializePurchasing picks the named offers at indexes 8, 9 and 10, so inserting or
    /// reordering entries shifts both. GemsOf parses the text of ServerID before its first dot as
    /// an int for every entry except the gem vault.
    /// </summary>
    public static ProductStruct[] products = {  new ProductStruct{ StoreSKU = new SKU2
        { Android = StoreAppStore._MRGS,
    Apple = "com.MyGame.DNAMaker.Platine100IAP",
    Web = "com.MyGame.DNAMaker.Platine100IAP",
    WP8 = "com.MyGame.DNAMaker.Platine100IAP",
    Facebook = "100.platinum",
    MyMailRu = "100.platinum" }, ServerID = "100.platinum", NotAvailableMapIDs = new int[1] { 11 }
}

,new ProductStruct{ StoreSKU = new SKU2
        { Android = StoreAppStore._MRGS,
    Apple = "com.MyGame.DNAMaker.Platine500IAP",
    Web = "com.MyGame.DNAMaker.Platine500IAP",
    WP8 = "com.MyGame.DNAMaker.Platine500IAP",
    Facebook = "500.platinum",
    MyMailRu = "500.platinum" }, ServerID = "500.platinum", NotAvailableMapIDs = new int[1] { 11 }
}

,new ProductStruct{ StoreSKU = new SKU2
        { Android = StoreAppStore._MRGS,
    Apple = "com.MyGame.DNAMaker.DNA100IAP",
    Web = "com.MyGame.DNAMaker.DNA100IAP",
    WP8 = "com.MyGame.DNAMaker.DNA100IAP",
    Facebook = "100.coins",
    MyMailRu = "100.coins" }, ServerID = "100.coins", NotAvailableMapIDs = new int[2] { 11, 12 }
}

,new ProductStruct{ StoreSKU = new SKU2
        { Android = StoreAppStore._MRGS,
    Apple = "com.MyGame.DNAMaker.DNA500IAP",
    Web = "com.MyGame.DNAMaker.DNA500IAP",
    WP8 = "com.MyGame.DNAMaker.DNA500IAP",
    Facebook = "500.coins",
    MyMailRu = "500.coins" }, ServerID = "500.coins", NotAvailableMapIDs = new int[2] { 11, 12 }
}

,new ProductStruct{ StoreSKU = new SKU2
        { Android = StoreAppStore._MRGS,
    Apple = "com.MyGame.DNAMaker.DNA2500IAP",
    Web = "com.MyGame.DNAMaker.DNA2500IAP",
    WP8 = "com.MyGame.DNAMaker.DNA2500IAP",
    Facebook = "2500.coins",
    MyMailRu = "2500.coins" }, ServerID = "2500.coins", NotAvailableMapIDs = new int[2] { 11, 12 }
}

,new ProductStruct{ StoreSKU = new SKU2
        { Android = StoreAppStore._MRGS,
    Apple = "com.MyGame.DNAMaker.DNA10000IAP",
    Web = "com.MyGame.DNAMaker.DNA10000IAP",
    WP8 = "com.MyGame.DNAMaker.DNA10000IAP",
    Facebook = "10000.coins",
    MyMailRu = "10000.coins" }, ServerID = "10000.coins", NotAvailableMapIDs = new int[2] { 11, 12 }
}

,new ProductStruct{ StoreSKU = new SKU2
        { Android = StoreAppStore._MRGS,
    Apple = "com.MyGame.DNAMaker.DNA50000IAP",
    Web = "com.MyGame.DNAMaker.DNA50000IAP",
    WP8 = "com.MyGame.DNAMaker.DNA50000IAP",
    Facebook = "50000.coins",
    MyMailRu = "50000.coins" }, ServerID = "50000.coins", NotAvailableMapIDs = new int[2] { 11, 12 }
}

,new ProductStruct{ StoreSKU = new SKU2
        { Android = StoreAppStore._MRGS,
    Apple = "com.MyGame.DNAMaker.DNA150000IAP",
    Web = "com.MyGame.DNAMaker.DNA150000IAP",
    WP8 = "com.MyGame.DNAMaker.DNA150000IAP",
    Facebook = "150000.coins",
    MyMailRu = "150000.coins" }, ServerID = "150000.coins", NotAvailableMapIDs = new int[2] { 11, 12 }
}

,new ProductStruct{ StoreSKU = new SKU2
        { Android = StoreAppStore._MRGS,
    Apple = "com.MyGame.DNAMaker.GemVaultIAP",
    Web = "com.MyGame.DNAMaker.GemVaultIAP",
    WP8 = "com.MyGame.DNAMaker.GemVaultIAP",
    Facebook = "gemvault",
    MyMailRu = "gemvault" }, ServerID = "gemvault", NotAvailableMapIDs = new int[2] { 11, 12 }
}

,new ProductStruct{ StoreSKU = new SKU2
        { Android = StoreAppStore._MRGS,
    Apple = "com.MyGame.DNAMaker.StarterPackIAP",
    Web = "com.MyGame.DNAMaker.StarterPackIAP",
    WP8 = "com.MyGame.DNAMaker.StarterPackIAP",
    Facebook = "250.starterpack",
    MyMailRu = "250.starterpack" }, ServerID = "250.starterpack", NotAvailableMapIDs = new int[2] { 11, 12 }
}

,new ProductStruct{ StoreSKU = new SKU2
        { Android = StoreAppStore._MRGS,
    Apple = "com.MyGame.DNAMaker.WeeklyOfferIAP",
    Web = "com.MyGame.DNAMaker.WeeklyOfferIAP",
    WP8 = "com.MyGame.DNAMaker.WeeklyOfferIAP",
    Facebook = "1000.weeklyoffer",
    MyMailRu = "1000.weeklyoffer" }, ServerID = "1000.weeklyoffer", NotAvailableMapIDs = new int[2] { 11, 12 }
} };

    /// <summary>
    /// Grants waiting on the store: BuyProductID appends, ProcessPurchase runs and clears them all,
    /// and OnPurchaseFailed clears them without running any.
    /// </summary>
    private List<ActionProduct> queueInAppPurchased = new List<ActionProduct>();

    /// <summary>
    /// Null until InitializePurchasing fills it, keyed by product name; GetItemById allows for
    /// null, while getProduct expects it to be filled.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, ProductStruct> allProduct;

    public ProductStruct getProduct(string inName)
    {

        // The lookup uses the name that StoreForSystemResolve.getMainName returns, not inName
        // itself.
        string mainName = StoreForSystemResolve.getMainName(inName);

        if (!allProduct.ContainsKey(mainName))
        {
            Debug.Log("not found " + mainName);
        }
        // The log does not stop the lookup: an absent name still throws KeyNotFoundException here.
        ProductStruct productStruct = allProduct[mainName];

        return productStruct;
    }

    public void InitializePurchasing()
    {
        Debug.Log(Application.platform);

           // Sets platform store ids for the first eight products, the platinum and gem packs;
           // other platforms keep their current values.
           switch(Application.platform)
{
case RuntimePlatform.Android:
	products[0].StoreID = "platinum_iap_100_google";
	products[1].StoreID = "platinum_iap_500_google";
	products[2].StoreID = "dna_iap_100_google";
	products[3].StoreID = "dna_iap_500_google";
	products[4].StoreID = "dna_iap_2500_google";
	products[5].StoreID = "dna_iap_10000_google";
	products[6].StoreID = "dna_iap_50000_google";
	products[7].StoreID = "dna_iap_150000_google";
break;
case RuntimePlatform.IPhonePlayer:
	products[0].StoreID = "platinum_iap_100_mrgsapple";
	products[1].StoreID = "platinum_iap_500_mrgsapple";
	products[2].StoreID = "dna_iap_100_mrgsapple";
	products[3].StoreID = "dna_iap_500_mrgsapple";
	products[4].StoreID = "dna_iap_2500_mrgsapple";
	products[5].StoreID = "dna_iap_10000_mrgsapple";
	products[6].StoreID = "dna_iap_50000_mrgsapple";
	products[7].StoreID = "dna_iap_150000_mrgsapple";
break;
}

        StoreForSystemResolve.initialize();

        // A product with a StoreSKU takes its id from getSKUForName; one without gets its name
        // followed by "Android".
        for (int i = 0; i < products.Length; i++)
        {
            if (products[i].StoreSKU != null)
                products[i].StoreID = StoreForSystemResolve.getSKUForName(products[i].name);
            else
            {
                products[i].StoreID = products[i].name + "Android";
            }
        }

        // Rebuilt on every call so it matches the current products. Add throws on a duplicate
        // name, so names must be unique.
        // After the gem packs: the gem vault, the starter pack and the weekly offer.
        productDNABank = products[8];
        productStarterPack = products[9];
        offerWeekly = products[10];

        allProduct = new System.Collections.Generic.Dictionary<string, ProductStruct>();

        foreach (ProductStruct temp in products)
        {

            allProduct.Add(temp.name, temp);

        }

        // The named handles and the dictionary are refreshed before this check, so a repeat call
        // after success updates them but does not register products with Unity IAP again.
        if (IsInitialized())
        {
            Debug.Log("reInit");
            return;
        }

        // Reached while either store reference is null, so after OnInitializeFailed a later call
        // runs the whole set-up again.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.

        MRGS.PurchaseSystem purchaseSystem = StoreForSystemResolve.getPurchaseSystem();

        // A product without a StoreSKU is registered as a consumable under its StoreID; the Apple
        // case registers each product under its resolved SKU, mapped to the Apple App Store.
        foreach (ProductStruct product in products)
        {
            if (product.StoreSKU == null)
                builder.AddProduct(product.StoreID, ProductType.Consumable);
            else
            {
                var sku = StoreForSystemResolve.getSKUForName(product.name);
                switch (StoreForSystemResolve.getPurchaseSystem())
                {
                    case PurchaseSystem.Windows:

                        break;
                    case PurchaseSystem.SteamOrWinstore:

                        break;
                    case PurchaseSystem.Samsung:

                        break;
                    case PurchaseSystem.SamsungChina:

                        break;
                    case PurchaseSystem.Android:

                        break;
                    case PurchaseSystem.Apple:
                        builder.AddProduct(sku, ProductType.Consumable, new IDs { { sku, AppleAppStore.Name } });
                        break;
                    case PurchaseSystem.Facebook:

                        break;
                    case PurchaseSystem.MyMailRu:

                        break;
                    case PurchaseSystem.WP8:
                        break;
                }

            }
        }

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class to use as the callback handler. 
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public string GetProductLocalizedPriceString(string productName)
    {
        // Any exception ends in the empty fallback rather than propagating: for example a null
        // controller before OnInitialized, or a store id Unity IAP does not know, where
        // WithStoreSpecificID gives null and the metadata access throws.
        try
        {
            string storeId = StoreForSystemResolve.getSKUForName(productName);

            if (storeId == StoreAppStore.StoreNotAvailable)
            {
                return nullProductLocalizedPriceString;
            }

            return m_StoreController.products.WithStoreSpecificID(storeId).metadata.localizedPriceString;
        }
        catch (Exception ex)
        {
            return nullProductLocalizedPriceString;
        }
    }

    public void BuyProductID(ProductStruct inProductStruct)
    {
        // The grant waits in the queue until the store says the purchase is paid.
        queueInAppPurchased.Add(new ActionProduct { product = inProductStruct });
        // Does not set onPurchaseDone; only BuyProduct does, so a direct call leaves the current
        // pending callback in place.
        StoreForSystemResolve.getStore().produceProduct(inProductStruct);
    }

    public bool IsStateless()
    {
        // True until OnInitialized has stored both references.
        return !IsInitialized();
    }

    public InAppProduct[] GetInAppProducts()
    {
        // One entry per products element, with productType set to the array index so it can be
        // passed back to BuyProduct; call only after OnInitialized, because m_StoreController is
        // read directly.
        InAppProduct[] inAppProducts = new InAppProduct[products.Length];
        for (int i = 0; i < products.Length; i++)
        {
            // A StoreID unknown to Unity IAP gives null, which is reported as price 0 with an
            // empty currency code.
            Product storeProduct = m_StoreController.products.WithStoreSpecificID(products[i].StoreID);
            inAppProducts[i] = new InAppProduct
            {
                productType = i,
                quantity = GemsOf(products[i]),
                price = storeProduct == null ? 0m : storeProduct.metadata.localizedPrice,
                priceCurrency = storeProduct == null ? "" : storeProduct.metadata.isoCurrencyCode
            };
        }
        return inAppProducts;
    }

    public InAppProduct GetItemById(string inName)
    {
        // Looks up the exact product name, without getMainName; returns null before
        // InitializePurchasing or for an unknown name.
        if (allProduct == null || !allProduct.TryGetValue(inName, out ProductStruct product))
            return null;
        // isConsumed is true only when the product grants no gems, for example the gem vault while
        // gemVaultStock is 0.
        return new InAppProduct { isConsumed = GemsOf(product) == 0, priceLocaleString = GetProductLocalizedPriceString(inName) };
    }

    /// <summary>
    /// Holds one pending callback; each BuyProduct call replaces the one before.
    /// </summary>
    private System.Action<bool, string, string> onPurchaseDone;

    public void BuyProduct(int inProductType, System.Action<bool, string, string> inOnDone)
    {
        // Example: with eleven products, type 11 or -1 is rejected at once, the number is reported
        // as the id, and nothing is queued.
        if (inProductType < 0 || inProductType >= products.Length)
        {
            inOnDone(false, inProductType.ToString(), "No such product");
            return;
        }
        onPurchaseDone = inOnDone;
        BuyProductID(products[inProductType]);
    }

    private void purchaseDone(bool inSucceeded, Product inProduct, string inMessage)
    {
        // The callback is taken and cleared before it is invoked, so it fires at most once, and a
        // BuyProduct started inside it installs a new callback that stays in place.
        System.Action<bool, string, string> done = onPurchaseDone;
        onPurchaseDone = null;
        done?.Invoke(inSucceeded, inProduct == null ? "" : inProduct.definition.id, inMessage);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Unity IAP calls this once UnityPurchasing.Initialize succeeds; from here IsInitialized
        // is true and price queries can reach the store.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
        StoreAppStore.controller = controller;
    }

    /// <summary>
    /// Both references stay null, so IsStateless keeps returning true and the next
    /// InitializePurchasing builds the store again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Every queued grant runs, whichever product args names, before success is reported and
    /// Complete is returned.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.


        checkQueue();
        // The callback receives the purchased product's definition id.
        purchaseDone(true, args.purchasedProduct, "");

        // Indicate we have handled this purchase, we will not be informed of it again.
        return PurchaseProcessingResult.Complete;
    }

    private void checkQueue()
    {
        // A ProcessPurchase with nothing queued grants nothing, yet still reports success.
        if (queueInAppPurchased.Count > 0)
        {
            foreach (ActionProduct act in queueInAppPurchased)
            {
                act.run();
            }
            queueInAppPurchased.Clear();
        }
    }

    /// <summary>
    /// Nothing is granted: the queued grants are dropped.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        queueInAppPurchased.Clear();
        // The name of the failure reason becomes the callback's message; the id is empty when
        // product is null.
        purchaseDone(false, product, failureReason.ToString());
    }

    /// <summary>
    /// The gems of a product: the number its server id starts with ("500.platinum": 500); the gem
    /// vault sells the gems it holds.
    /// </summary>
    public static int GemsOf(ProductStruct inProduct)
    {
        // Checked by name first, because the gem vault's server id has no leading number to parse.
        if (inProduct.name == productDNABank.name)
            return Evolution.Models.PersistentData.Instance.playerModel.gemVaultStock;
        // Example: "2500.coins" splits to "2500", giving 2500; "1000.weeklyoffer" gives 1000.
        return int.Parse(inProduct.ServerID.Split('.')[0]);
    }

    /// <summary>
    /// Queued purchase work: its own action, or the product's gems, times the purchase level's
    /// multiplier unless noMultiplier.
    /// </summary>
    private class ActionProduct
    {
        public void run()
        {
            // When doIt is set, it replaces the gem grant entirely, including the flag updates
            // below.
            if (doIt != null)
            {
                doIt();
                return;
            }
            // Example: buying 500.coins at purchaseLevel 0 gives 500 * purchaseLevelMult[0] = 500
            // gems.
            int mult = noMultiplier ? 1 : purchaseLevelMult[Evolution.Models.PersistentData.Instance.purchaseLevel];
            GameController.instance.AddGems(GemsOf(product) * mult, "PURCHASE", product.name);
            // Runs after AddGems, which has already read the stock through GemsOf, so the vault
            // pays out what it held and then empties.
            if (product.name == productDNABank.name)
                Evolution.Models.PersistentData.Instance.playerModel.gemVaultStock = 0;
            // A paid offer pack closes its offer for good.
            if (product.name == productStarterPack.name)
                Evolution.Models.PersistentData.Instance.offerData.starterOfferClaimed = true;
            if (product.name == offerWeekly.name)
                Evolution.Models.PersistentData.Instance.offerData.weeklyOfferClaimed = true;
        }

        public ProductStruct product;
        public System.Action doIt;
        /// <summary>
        /// BuyProductID leaves this false, so queued purchases always use the multiplier.
        /// </summary>
        public bool noMultiplier = false;
    }
}
