// Stand-in for Unity IAP (UnityEngine.Purchasing): ProductType, PurchaseProcessingResult, PurchaseFailureReason, InitializationFailureReason, written for this project.
namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined
    }

    /// <summary>The stand-in store never fails to initialise, so no reason is ever given.</summary>
    public enum InitializationFailureReason
    {
    }
}
