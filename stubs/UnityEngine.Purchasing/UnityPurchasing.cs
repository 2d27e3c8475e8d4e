// Stand-in for Unity IAP (UnityEngine.Purchasing): a billing service with no payment behind it.
// Every purchase the game starts is declined; only a test may complete one (TestCompletePurchase).
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule : IPurchasingModule
    {
        static readonly StandardPurchasingModule instance = new StandardPurchasingModule();
        public static StandardPurchasingModule Instance() => instance;
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        internal readonly Store store = new Store();

        ConfigurationBuilder() { }

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.RemoveAll(p => p.id == id);
            products.Add(new ProductDefinition(id, type));
            return this;
        }

        public T Configure<T>() where T : IStoreConfiguration => (T)(object)store;
    }

    internal class Store : IStoreController, IExtensionProvider, IAppleExtensions, IGooglePlayConfiguration
    {
        internal IStoreListener listener;
        internal readonly HashSet<Product> pending = new HashSet<Product>();

        public ProductCollection products { get; internal set; }

        public void SetPublicKey(string key) { } // receipts are not verified here
        public void RegisterPurchaseDeferredListener(Action<Product> callback) { } // no purchase is ever deferred
        public T GetExtension<T>() where T : IStoreExtension => (T)(object)this;

        public void InitiatePurchase(Product product) => Engine.nextFrame.Add(() => listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined));

        public void ConfirmPendingPurchase(Product product) { pending.Remove(product); }

        internal PurchaseProcessingResult Complete(Product product, string receipt)
        {
            product.receipt = receipt;
            PurchaseProcessingResult result = listener.ProcessPurchase(new PurchaseEventArgs(product));
            if (result == PurchaseProcessingResult.Pending)
                pending.Add(product);
            return result;
        }
    }

    public static class UnityPurchasing
    {
        static Store current;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.products.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            Store store = builder.store;
            store.listener = listener;
            // In this stub, every product gets fixed metadata (price "0", title equal to its id,
            // USD currency), while the real store fills these from its catalog.
            store.products = new ProductCollection(builder.products.ConvertAll(d =>
                new Product(d, new ProductMetadata("0", d.id, "", "USD", 0m))).ToArray());
            current = store;
            // In this stub, OnInitialized runs before Initialize returns, while Unity IAP reports
            // it later, once the store has answered.
            listener.OnInitialized(store, store);
        }

        // For tests only: the store reports a paid purchase of productId carrying the test's own receipt.
        public static PurchaseProcessingResult TestCompletePurchase(string productId, string receipt) =>
            current.Complete(current.products.WithID(productId), receipt);

        // For tests only: whether a purchase of productId awaits ConfirmPendingPurchase.
        public static bool TestIsPending(string productId) =>
            current != null && current.pending.Contains(current.products.WithID(productId));
    }
}
