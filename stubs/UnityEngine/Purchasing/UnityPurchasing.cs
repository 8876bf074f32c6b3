// Stand-in for Unity IAP's store: UnityPurchasing.Initialize answers the listener from a local store that declines payment
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public static class UnityPurchasing
    {
        /// <summary>
        /// Answers the listener at once: OnInitialized with a Product per definition, or
        /// OnInitializeFailed(NoProductsAvailable) when the builder holds none.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            // Unlike Unity IAP, which answers the listener asynchronously after Initialize
            // returns, this stub calls OnInitialized or OnInitializeFailed before returning.
            if (builder.products.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            var store = new StandInStore(listener);
            store.Add(builder.products);
            listener.OnInitialized(store, store);
            store.DeliverPending();
        }

        public static void ClearTransactionLog()
        {
            // The stand-in keeps no log of finished transactions; unfinished ones stay pending.
        }
    }

    /// <summary>
    /// The store: its controller and extension provider. A purchase is declined unless
    /// StandardPurchasingModule.PaymentsAccepted is set; with the Apple extension's
    /// simulateAskToBuy it is deferred. Paid purchases the listener leaves Pending are kept and
    /// delivered again on the next Initialize until confirmed.
    /// </summary>
    class StandInStore : IStoreController, IExtensionProvider
    {
        public const string Name = "fake";

        // Unfinished transactions, by transaction id, with the product id they are for.
        static readonly Dictionary<string, string> pending = new Dictionary<string, string>();
        static int lastTransaction;

        readonly IStoreListener listener;
        readonly StandInAppleExtensions apple = new StandInAppleExtensions();

        public StandInStore(IStoreListener listener)
        {
            this.listener = listener;
            products = new ProductCollection();
        }

        public ProductCollection products { get; private set; }

        public void Add(IEnumerable<ProductDefinition> definitions)
        {
            foreach (var definition in definitions)
            {
                if (products.WithID(definition.id) == null)
                {
                    products.Add(new Product(definition));
                }
            }
        }

        public void DeliverPending()
        {
            foreach (var transaction in new List<KeyValuePair<string, string>>(pending))
            {
                var product = products.WithID(transaction.Value);
                if (product != null)
                {
                    Deliver(product, transaction.Key);
                }
            }
        }

        void Deliver(Product product, string transactionID)
        {
            product.transactionID = transactionID;
            product.receipt = "{\"Store\":\"" + Name + "\",\"TransactionID\":\"" + transactionID + "\",\"Payload\":\"\"}";
            // The transaction stays pending until the listener returns Complete or
            // ConfirmPendingPurchase removes it; it is held only in memory, so unlike a real
            // store's it does not survive a restart of the app.
            pending[transactionID] = product.definition.id;
            if (listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Complete)
            {
                pending.Remove(transactionID);
            }
        }

        public void InitiatePurchase(Product product, string developerPayload)
        {
            if (product == null)
            {
                Debug.LogWarning("Trying to purchase null Product");
                return;
            }
            if (!product.availableToPurchase)
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
            }
            else if (apple.simulateAskToBuy)
            {
                if (apple.deferredListener != null) apple.deferredListener(product);
            }
            else if (StandardPurchasingModule.PaymentsAccepted)
            {
                Deliver(product, Name + "-" + ++lastTransaction);
            }
            else
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }

        public void InitiatePurchase(string productId, string developerPayload)
        {
            var product = products.WithID(productId);
            if (product == null)
            {
                Debug.LogWarning("Unable to purchase unknown product with id: " + productId);
            }
            InitiatePurchase(product, developerPayload);
        }

        public void InitiatePurchase(Product product)
        {
            InitiatePurchase(product, string.Empty);
        }

        public void InitiatePurchase(string productId)
        {
            InitiatePurchase(productId, string.Empty);
        }

        public void FetchAdditionalProducts(HashSet<ProductDefinition> additionalProducts, Action successCallback, Action<InitializationFailureReason> failCallback)
        {
            Add(additionalProducts);
            if (successCallback != null) successCallback();
        }

        public void ConfirmPendingPurchase(Product product)
        {
            if (product != null && product.transactionID != null)
            {
                pending.Remove(product.transactionID);
            }
        }

        public T GetExtension<T>() where T : IStoreExtension
        {
            return apple is T ? (T)(object)apple : default(T);
        }
    }

    class StandInAppleExtensions : IAppleExtensions
    {
        public Action<Product> deferredListener;

        public bool simulateAskToBuy { get; set; }
        public string applicationUsername { get; private set; }

        public void RefreshAppReceipt(Action<string> successCallback, Action errorCallback)
        {
            // There is no App Store here to fetch a receipt from.
            if (errorCallback != null) errorCallback();
        }

        public void RestoreTransactions(Action<bool> callback)
        {
            // Reports success at once without replaying any purchase through ProcessPurchase, as
            // the App Store would for restored transactions.
            if (callback != null) callback(true);
        }

        public void RegisterPurchaseDeferredListener(Action<Product> callback)
        {
            deferredListener = callback;
        }

        public void SetApplicationUsername(string applicationUsername)
        {
            this.applicationUsername = applicationUsername;
        }
    }
}
