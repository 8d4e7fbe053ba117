// Stand-in for Unity IAP receipt validation (UnityEngine.Purchasing.Security): CrossPlatformValidator, IAPSecurityException, IPurchaseReceipt, written for this project.
using System;

namespace UnityEngine.Purchasing.Security
{
    public interface IPurchaseReceipt
    {
        string productID { get; }
        DateTime purchaseDate { get; }
        string transactionID { get; }
    }

    public class IAPSecurityException : Exception
    {
        public IAPSecurityException(string message) : base(message)
        {
        }
    }

    /// <summary>There is no store key here and none is made, so every receipt is refused.</summary>
    public class CrossPlatformValidator
    {
        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId)
        {
        }

        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            Console.WriteLine("[Store] Validate receipt refused (no store key)");
            throw new IAPSecurityException("No store key: the receipt cannot be validated.");
        }
    }
}
