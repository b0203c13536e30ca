// Stand-in for the store (Unity IAP), which is not here, shaped as the calls IAPManager makes: it
// answers every purchase unpaid. Only a test's own call sets paysPurchases.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined,
        ProductUnavailable
    }

    public class ProductDefinition
    {
        public string id;
    }

    public class Product
    {
        public ProductDefinition definition;
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public class ConfigurationBuilder
    {
        internal readonly List<string> products = new List<string>();

        public static ConfigurationBuilder Instance()
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(id);
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static bool paysPurchases;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            // This stub calls OnInitialized at once, inside Initialize; Unity IAP answers later,
            // after reaching the store, and may call OnInitializeFailed instead.
            listener.OnInitialized(new Store(listener, builder.products));
        }

        private sealed class Store : IStoreController
        {
            private readonly IStoreListener listener;
            private readonly List<string> products;

            public Store(IStoreListener listener, List<string> products)
            {
                this.listener = listener;
                this.products = products;
            }

            /// <summary>
            /// This stub reports the outcome within this call; in Unity IAP it arrives later, once
            /// the platform store finishes.
            /// </summary>
            public void InitiatePurchase(string productId)
            {
                Product product = new Product { definition = new ProductDefinition { id = productId } };
                Console.WriteLine("Store: " + productId + (paysPurchases ? " paid" : " not paid"));
                if (!products.Contains(productId))
                {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
                }
                else if (paysPurchases)
                {
                    listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
                }
                else
                {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
            }
        }
    }
}
