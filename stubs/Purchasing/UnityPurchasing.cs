// Stand-in for Unity IAP (UnityEngine.Purchasing): a local store on this machine. It takes the
// catalogue the game registers, answers with local prices, and declines every purchase as unpaid;
// only a test's own call (UnityPurchasing.PayNextPurchase) lets one purchase through as paid.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public interface IPurchasingModule { }

    public interface IExtensionProvider { }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(string productId);
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public static class AppleAppStore
    {
        public const string Name = "AppleAppStore";
    }

    /// <summary>A product's ids in the stores: id, then the stores that sell it under that id.</summary>
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        private readonly List<KeyValuePair<string, string>> ids = new List<KeyValuePair<string, string>>();

        public void Add(string id, params string[] stores) => ids.AddRange(stores.Select(store => new KeyValuePair<string, string>(store, id)));

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => ids.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type) => AddProduct(id, type, new IDs());

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            // Unity picks the id registered for the store the app runs on. This stub takes the
            // first listed pair's id whatever its store, and falls back to the product id when
            // none is listed.
            products.Add(new ProductDefinition { id = id, storeSpecificId = storeIDs.Select(pair => pair.Value).FirstOrDefault() ?? id, type = type });
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id;
        public string storeSpecificId;
        public ProductType type;
    }

    public class ProductMetadata
    {
        public string localizedPriceString;
        public decimal localizedPrice;
        public string isoCurrencyCode;
    }

    public class Product
    {
        public ProductDefinition definition;
        public ProductMetadata metadata;
    }

    public class ProductCollection
    {
        internal readonly List<Product> list = new List<Product>();

        public Product[] all => list.ToArray();

        public Product WithID(string id) => list.FirstOrDefault(p => p.definition.id == id);

        public Product WithStoreSpecificID(string id) => list.FirstOrDefault(p => p.definition.storeSpecificId == id);
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }

        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public static class UnityPurchasing
    {
        /// <summary>The local store's price steps, in US dollars, by the order the products were registered.</summary>
        private static readonly decimal[] prices = { 0.99m, 4.99m, 0.99m, 4.99m, 19.99m, 49.99m, 99.99m, 199.99m };

        private static bool payNext;

        /// <summary>A test's own call: the next purchase is paid.</summary>
        public static void PayNextPurchase() => payNext = true;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new LocalStore(listener);
            for (int i = 0; i < builder.products.Count; i++)
            {
                // Prices come from the fixed table, not from a store. Product i takes prices[i %
                // 8], so the ninth registered product costs 0.99 again. Its price string is "$"
                // plus the invariant-culture number, e.g. "$4.99", whatever the user's locale.
                decimal price = prices[i % prices.Length];
                store.products.list.Add(new Product
                {
                    definition = builder.products[i],
                    metadata = new ProductMetadata { localizedPrice = price, isoCurrencyCode = "USD", localizedPriceString = "$" + price.ToString(CultureInfo.InvariantCulture) },
                });
            }
            // Unity reports OnInitialized later, once the store answers. Here the listener runs
            // before Initialize returns, inside the caller's own call.
            listener.OnInitialized(store, new LocalExtensions());
        }

        private class LocalExtensions : IExtensionProvider { }

        private class LocalStore : IStoreController
        {
            private readonly IStoreListener listener;

            public LocalStore(IStoreListener listener) { this.listener = listener; }

            public ProductCollection products { get; } = new ProductCollection();

            public void InitiatePurchase(string productId)
            {
                Product product = products.WithID(productId) ?? products.WithStoreSpecificID(productId);
                bool paid = payNext && product != null;
                payNext = false;
                if (paid)
                    listener.ProcessPurchase(new PurchaseEventArgs(product));
                else
                    listener.OnPurchaseFailed(product, product == null ? PurchaseFailureReason.ProductUnavailable : PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}

namespace UnityEngine.Purchasing.Default
{
    public interface IWindowsIAP { }
}
