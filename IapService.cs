/*
 * Wraps Unity IAP for a fixed set of products keyed by Id. GetStoreController, BuyProduct and
 * RestorePurchases each call Initialize first. Initialize starts UnityPurchasing once and parks a
 * callback until OnInitialized or OnInitializeFailed reports back; later calls run the callback at
 * once. Purchases set the app loading and purchasing flags. The store answers through
 * ProcessPurchase or OnPurchaseFailed, which clear those flags, validate and activate the product,
 * report to Tenjin, and raise OnPurchase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DesperateDevs.Logging;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

public class IapService : IStoreListener
{
    public static IapService Instance;
    /// <summary>
    /// Raised with success true only after a validated, recognized purchase; failure paths may pass
    /// a null product.
    /// </summary>
    public event OnPurchaseDelegate OnPurchase;

    readonly Contexts _contexts;
    readonly Dictionary<string, IIapProduct> _iapProducts;
    IStoreController _storeController;
    IExtensionProvider _storeExtensionProvider;
    bool _isInitialized;
    /// <summary>
    /// Only one pending callback is held, so a second Initialize before the store answers replaces
    /// the first.
    /// </summary>
    Action<bool> _onInitialized;

    readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(IapService).FullName);

    public IapService(Contexts contexts, IIapProduct[] iapProducts)
    {
        _contexts = contexts;
        // ToDictionary throws if two products share an Id.
        _iapProducts = iapProducts.ToDictionary(p => p.Id);
    }

    void Initialize(Action<bool> onInitialized)
    {
        // When already initialized, this answers synchronously with success and skips store setup.
        if (_isInitialized)
        {
            onInitialized.Invoke(true);
            return;
        }

        _onInitialized = onInitialized;
        // The loading flag stays on until one of the store callbacks clears it.
        _contexts.app.isAsyncLoading = true;

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (var product in _iapProducts.Values)
        {
            _logger.Debug($"Registering product {product.Id}, {product.Type}");
            builder.AddProduct(product.Id, product.Type);
        }

        // UnityPurchasing reports back to this listener through OnInitialized or
        // OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    public void GetStoreController(Action<bool, IStoreController, IExtensionProvider> onComplete)
    {
        // On failure, the controller and provider passed along are whatever is held, which is null
        // if initialization never succeeded.
        Initialize(success => onComplete.Invoke(success, _storeController, _storeExtensionProvider));
    }

    public void BuyProduct(string productId)
    {
        Initialize(success =>
        {
            // The indexer throws KeyNotFoundException inside this callback for an id not in the
            // product list.
            var iapProduct = _iapProducts[productId];
            if (success)
            {
                _logger.Debug("BuyProduct: " + iapProduct.Id);
                // WithID matches the store product by Id; a missing or unavailable product fails
                // the purchase immediately.
                var product = _storeController.products.WithID(iapProduct.Id);
                if (product != null && product.availableToPurchase)
                {
                    _logger.Debug("Purchasing product asynchronous: " + product.definition.id);
                    // The purchasing state is set before InitiatePurchase so the result callbacks
                    // find it to clear.
                    SetPurchasing();
                    _storeController.InitiatePurchase(product);
                }
                else
                {
                    _logger.Debug(
                        "BuyProduct failed. Not purchasing product, either is not found or is not available for purchase");
                    OnPurchase?.Invoke(iapProduct, false);
                }
            }
            else
            {
                _logger.Debug("Not initialized BuyProduct: " + iapProduct.Id);
                OnPurchase?.Invoke(iapProduct, false);
            }
        });
    }

    public void RestorePurchases()
    {
        // Loading is set before Initialize so it also covers store setup. Every branch below
        // clears it; on Apple platforms this happens only when RestoreTransactions answers.
        _contexts.app.isAsyncLoading = true;
        Initialize(success =>
        {
            if (success)
            {
                _logger.Debug("RestorePurchases");
                // Only iPhone and macOS players restore here; other platforms log and stop.
                if (Application.platform == RuntimePlatform.IPhonePlayer ||
                    Application.platform == RuntimePlatform.OSXPlayer)
                {
                    _storeExtensionProvider.GetExtension<IAppleExtensions>().RestoreTransactions(result =>
                    {
                        _logger.Debug("RestorePurchases continuing: " + result +
                                      ". If no further messages, no purchases available to restore.");
                        _contexts.app.isAsyncLoading = false;
                    });
                }
                else
                {
                    _contexts.app.isAsyncLoading = false;
                    _logger.Debug("Restore purchases failed. Not supported on this platform. Current = " +
                                  Application.platform);
                }
            }
            else
            {
                _contexts.app.isAsyncLoading = false;
                _logger.Debug("Not initialized RestorePurchases");
            }
        });
    }

    public void OnInitialized(IStoreController storeController, IExtensionProvider storeExtensionProvider)
    {
        _logger.Debug("OnInitialized");
        this._storeController = storeController;
        this._storeExtensionProvider = storeExtensionProvider;
        _contexts.app.isAsyncLoading = false;
        // The flag is set before invoking the callback, so calls made from inside it take the fast
        // path.
        _isInitialized = true;
        _onInitialized.Invoke(true);
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        _logger.Debug("OnInitializeFailed: " + error);
        _contexts.app.isAsyncLoading = false;
        // Left false so the next action retries initialization.
        _isInitialized = false;
        _onInitialized.Invoke(false);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Purchasing state is cleared first, whatever the outcome.
        SetPurchasingComplete();
        if (ValidatePurchase(args))
        {
            // A validated receipt for an id outside the product list still reports failure, with a
            // null product.
            var productId = args.purchasedProduct.definition.id;
            if (_iapProducts.TryGetValue(productId, out var product))
            {
                _logger.Debug("ProcessPurchase: PASS. Product: '" + productId + "'");
                // Activation comes before tracking and the success event.
                product.Activate();
                TrackPurchase(args);
                OnPurchase?.Invoke(product, true);
            }
            else
            {
                _logger.Debug("ProcessPurchase: FAIL. Unrecognized product: '" + productId + "'");
                OnPurchase?.Invoke(null, false);
            }
        }
        else
        {
            _logger.Debug($"{nameof(ProcessPurchase)}: FAIL. IAP Validation failed: '{args}'");
            OnPurchase?.Invoke(null, false);
        }

        // Complete is returned on every path, so the store treats the transaction as finished even
        // when nothing was unlocked.
        return PurchaseProcessingResult.Complete;
    }

    bool ValidatePurchase(PurchaseEventArgs args)
    {
        var valid = true;
        // The validator is built from the Google Play and Apple tangle data plus the app's
        // identifier.
        var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);
        try
        {
            // Validate throws IAPSecurityException for a receipt that fails checking, and that is
            // turned into false; other exceptions are not caught here.
            var result = validator.Validate(args.purchasedProduct.receipt);
            _logger.Info("Receipt is valid. Contents:");
            foreach (var productReceipt in result)
            {
                _logger.Debug(productReceipt.productID);
                _logger.Debug(productReceipt.purchaseDate.ToString());
                _logger.Debug(productReceipt.transactionID);
            }
        }
        catch (IAPSecurityException)
        {
            _logger.Warn("Invalid receipt, not unlocking content");
            valid = false;
        }

        return valid;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        SetPurchasingComplete();
        // Looks up by storeSpecificId; when that matches no key, iapProduct stays null and the
        // event receives null.
        var productId = product.definition.storeSpecificId;
        _logger.Warn(nameof(OnPurchaseFailed) + ": Product: '" + productId + "', Reason: " + failureReason);
        _iapProducts.TryGetValue(productId, out var iapProduct);
        OnPurchase?.Invoke(iapProduct, false);
    }

    void TrackPurchase(PurchaseEventArgs args)
    {
        // Any parse, missing-key or cast error is caught and logged, so tracking never changes the
        // purchase outcome.
        try
        {
            var receiptMap = JsonUtility.FromJson<Dictionary<string, object>>(args.purchasedProduct.receipt);
            if (receiptMap == null)
            {
                _logger.Warn("Couldn't track purchase");
                return;
            }

            // The receipt's Payload string is itself JSON, holding the json receipt and its
            // signature.
            var payload = (string)receiptMap["Payload"]; //For Android Store
            var productId = args.purchasedProduct.definition.id;
            var currencyCode = args.purchasedProduct.metadata.isoCurrencyCode;
            // Tenjin takes a double, so the decimal store price is converted; quantity is always
            // 1.
            var price = decimal.ToDouble(args.purchasedProduct.metadata.localizedPrice);

            var payloadMap = JsonUtility.FromJson<Dictionary<string, object>>(payload);
            var receipt = (string)payloadMap["json"];
            var signature = (string)payloadMap["signature"];
            TrackAndroidPurchase(productId, currencyCode, 1, price, receipt, signature);
        }
        catch (Exception e)
        {
            _logger.Warn("Couldn't track purchase: " + e.Message);
        }
    }

    void TrackAndroidPurchase(string productId, string currencyCode, int quantity, double unitPrice, string receipt,
        string signature)
    {
        // Android form: the transaction id is null, and the receipt and signature carry the proof.
        Tenjin.getInstance(_contexts.config.service.TenjinApiKey).Transaction(productId, currencyCode, quantity
            , unitPrice, null, receipt, signature);
    }

    void TrackIosPurchase(string productId, string currencyCode, int quantity, double unitPrice, string transactionId,
        string receipt)
    {
        // Apple form: the transaction id and receipt are sent, and the signature is null.
        Tenjin.getInstance(_contexts.config.service.TenjinApiKey)
            .Transaction(productId, currencyCode, quantity, unitPrice, transactionId, receipt, null);
    }

    void SetPurchasing()
    {
        _contexts.app.isAsyncLoading = true;
        // asyncLoadingEntity is the entity carrying the loading flag, so it is read only after the
        // flag is set; the cancelable mark goes on it.
        _contexts.app.asyncLoadingEntity.isCancelable = true;
        _contexts.app.isPurchasing = true;
    }

    void SetPurchasingComplete()
    {
        _contexts.app.isAsyncLoading = false;
        // The purchasing entity is destroyed only when a purchase was started, so restores and
        // unprompted ProcessPurchase calls skip this step.
        if (_contexts.app.isPurchasing)
        {
            _contexts.app.purchasingEntity.isDestroyed = true;
        }
    }

    /// <summary>
    /// product is null when no matching product was found.
    /// </summary>
    public delegate void OnPurchaseDelegate(IIapProduct product, bool success);
}
