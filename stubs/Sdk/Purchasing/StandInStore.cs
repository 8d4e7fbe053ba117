// Stand-in for Unity IAP's store (the IStoreController, IExtensionProvider and IAppleExtensions the store hands out), written for this project.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    /// <summary>
    /// Every purchase answers not paid: OnPurchaseFailed(product, PaymentDeclined) once the player has had the
    /// store's payment sheet open for PaymentSheetSeconds.
    /// Only a test may make the next purchase pay, by setting PayNextPurchase; then ProcessPurchase gets the
    /// product with a stand-in receipt instead (which CrossPlatformValidator still refuses).
    /// Restoring purchases calls back true on a later frame, with nothing to restore.
    /// </summary>
    public sealed class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
    {
        internal const string Name = "[Store]";
        // How long the payment sheet stays open before the store answers, at 60 frames a second.
        const int PaymentSheetSeconds = 10;

        /// <summary>For tests only: the next purchase is paid. Reset to false once used.</summary>
        public static bool PayNextPurchase;

        readonly IStoreListener _listener;

        internal StandInStore(IStoreListener listener, List<ProductDefinition> definitions)
        {
            _listener = listener;
            products = new ProductCollection(definitions.ConvertAll(d => new Product(d)));
        }

        public ProductCollection products { get; }

        public void InitiatePurchase(Product product)
        {
            Console.WriteLine(Name + " InitiatePurchase " + product.definition.id);
            var pay = PayNextPurchase;
            PayNextPurchase = false;
            After(PaymentSheetSeconds * 60, () =>
            {
                if (pay)
                {
                    Console.WriteLine(Name + " Paid " + product.definition.id);
                    product.receipt = "{\"Store\":\"StandInStore\",\"TransactionID\":\"stand-in\",\"Payload\":\"\"}";
                    _listener.ProcessPurchase(new PurchaseEventArgs(product));
                }
                else
                {
                    Console.WriteLine(Name + " Not paid " + product.definition.id + " " + PurchaseFailureReason.PaymentDeclined);
                    _listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
            });
        }

        static void After(int frames, Action action)
        {
            SdkCallbackQueue.Later(Name, frames <= 1 ? action : () => After(frames - 1, action));
        }

        public T GetExtension<T>()
        {
            return this is T extension ? extension : default;
        }

        public void RestoreTransactions(Action<bool> callback)
        {
            Console.WriteLine(Name + " RestoreTransactions");
            SdkCallbackQueue.Later(Name, () => callback(true));
        }
    }
}
