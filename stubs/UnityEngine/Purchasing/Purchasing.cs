// Stand-in for Unity IAP (UnityEngine.Purchasing): products, the configuration builder and the listener contract
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule
    {
    }
}

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription,
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable,
        NoProductsAvailable,
        AppNotKnown,
    }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable,
        ExistingPurchasePending,
        ProductUnavailable,
        SignatureInvalid,
        UserCancelled,
        PaymentDeclined,
        DuplicateTransaction,
        Unknown,
    }

    public enum PurchaseProcessingResult
    {
        Complete,
        Pending,
    }

    public enum FakeStoreUIMode
    {
        Default,
        StandardUser,
        DeveloperUser,
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        static StandardPurchasingModule instance;

        /// <summary>
        /// Stand-in only: whether the store takes payment. Off, every purchase is declined; only
        /// tests turn it on.
        /// </summary>
        public static bool PaymentsAccepted;

        public FakeStoreUIMode useFakeStoreUIMode { get; set; }

        public static StandardPurchasingModule Instance()
        {
            if (instance == null)
            {
                instance = new StandardPurchasingModule();
            }
            return instance;
        }
    }

    public class ProductDefinition
    {
        public ProductDefinition(string id, string storeSpecificId, ProductType type, bool enabled = true)
        {
            this.id = id;
            this.storeSpecificId = storeSpecificId;
            this.type = type;
            this.enabled = enabled;
        }

        public ProductDefinition(string id, ProductType type) : this(id, id, type)
        {
        }

        public string id { get; private set; }
        public string storeSpecificId { get; private set; }
        public ProductType type { get; private set; }
        public bool enabled { get; private set; }

        // Definitions are the same product when their ids match, as the builder's set expects.
        public override bool Equals(object obj)
        {
            var other = obj as ProductDefinition;
            return other != null && other.id == id;
        }

        public override int GetHashCode()
        {
            return id == null ? 0 : id.GetHashCode();
        }
    }

    /// <summary>
    /// Has no members in this stub, unlike Unity IAP, whose metadata carries the localized price,
    /// price string, title, description and ISO currency code.
    /// </summary>
    public class ProductMetadata
    {
    }

    public class Product
    {
        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
            metadata = new ProductMetadata();
            availableToPurchase = definition.enabled;
        }

        public ProductDefinition definition { get; private set; }
        public ProductMetadata metadata { get; private set; }
        public bool availableToPurchase { get; internal set; }
        public string transactionID { get; internal set; }
        public string receipt { get; internal set; }

        public bool hasReceipt
        {
            get { return !string.IsNullOrEmpty(receipt); }
        }
    }

    public class ProductCollection
    {
        readonly List<Product> products = new List<Product>();

        public Product[] all
        {
            get { return products.ToArray(); }
        }

        public Product WithID(string id)
        {
            return products.Find(p => p.definition.id == id);
        }

        internal void Add(Product product)
        {
            products.Add(product);
        }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }

        public Product purchasedProduct { get; private set; }
    }

    public class PurchaseFailedEventArgs
    {
        public PurchaseFailedEventArgs(Product purchasedProduct, PurchaseFailureReason reason, string message)
        {
            this.purchasedProduct = purchasedProduct;
            this.reason = reason;
            this.message = message;
        }

        public Product purchasedProduct { get; private set; }
        public PurchaseFailureReason reason { get; private set; }
        public string message { get; private set; }
    }

    /// <summary>
    /// Store-specific product ids, keyed by store name.
    /// </summary>
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> ids = new Dictionary<string, string>();

        public void Add(string id, params string[] stores)
        {
            foreach (var store in stores)
            {
                ids[store] = id;
            }
        }

        public void Add(string id, params object[] stores)
        {
            foreach (var store in stores)
            {
                ids[store.ToString()] = id;
            }
        }

        internal string SpecificIDForStore(string store, string defaultValue)
        {
            string id;
            return ids.TryGetValue(store, out id) ? id : defaultValue;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return ids.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ConfigurationBuilder
    {
        ConfigurationBuilder()
        {
            products = new HashSet<ProductDefinition>();
        }

        public bool useCloudCatalog { get; set; }
        public HashSet<ProductDefinition> products { get; private set; }

        /// <summary>
        /// Builds an empty builder and ignores the modules passed in, unlike Unity IAP, which keeps
        /// them to pick and create the store that later fills the product catalog.
        /// </summary>
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            return AddProducts(new[] { new ProductDefinition(id, type) });
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs ids)
        {
            // Looks the store-specific id up under StandInStore.Name and falls back to the plain
            // id when that name is missing or ids is null; Unity IAP looks it up under the name of
            // the store its modules chose.
            var storeSpecificId = ids == null ? id : ids.SpecificIDForStore(StandInStore.Name, id);
            return AddProducts(new[] { new ProductDefinition(id, storeSpecificId, type) });
        }

        public ConfigurationBuilder AddProducts(IEnumerable<ProductDefinition> products)
        {
            foreach (var product in products)
            {
                this.products.Add(product);
            }
            return this;
        }
    }

    public interface IStoreExtension
    {
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IAppleExtensions : IStoreExtension
    {
        bool simulateAskToBuy { get; set; }
        void RefreshAppReceipt(Action<string> successCallback, Action errorCallback);
        void RestoreTransactions(Action<bool> callback);
        void RegisterPurchaseDeferredListener(Action<Product> callback);
        void SetApplicationUsername(string applicationUsername);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product, string developerPayload);
        void InitiatePurchase(string productId, string developerPayload);
        void InitiatePurchase(Product product);
        void InitiatePurchase(string productId);
        void FetchAdditionalProducts(HashSet<ProductDefinition> additionalProducts, Action successCallback, Action<InitializationFailureReason> failCallback);
        void ConfirmPendingPurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }
}
