// Stand-in for Unity IAP (UnityEngine.Purchasing): ConfigurationBuilder, StandardPurchasingModule, UnityPurchasing, written for this project.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule : IPurchasingModule
    {
        StandardPurchasingModule()
        {
        }

        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> Products = new List<ProductDefinition>();

        ConfigurationBuilder()
        {
        }

        /// <summary>
        /// Both module arguments are ignored in this stub, while in Unity IAP the modules given
        /// decide which store the builder configures.
        /// </summary>
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            Products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>The store initialises on a later frame, knowing the configured products.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Console.WriteLine(StandInStore.Name + " Initialize " + builder.Products.Count + " product(s)");
            var controller = new StandInStore(listener, builder.Products);
            SdkCallbackQueue.Later(StandInStore.Name, () =>
            {
                Console.WriteLine(StandInStore.Name + " Initialized");
                listener.OnInitialized(controller, controller);
            });
        }
    }
}
