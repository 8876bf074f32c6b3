// Stand-in for Unity IAP's receipt validation (UnityEngine.Purchasing.Security): every receipt is refused
using System;

namespace UnityEngine.Purchasing.Security
{
    public interface IPurchaseReceipt
    {
        string transactionID { get; }
        string productID { get; }
        DateTime purchaseDate { get; }
    }

    public class AppleInAppPurchaseReceipt : IPurchaseReceipt
    {
        public int quantity { get; internal set; }
        public string productID { get; internal set; }
        public string transactionID { get; internal set; }
        public string originalTransactionIdentifier { get; internal set; }
        public DateTime purchaseDate { get; internal set; }
        public DateTime originalPurchaseDate { get; internal set; }
        public DateTime subscriptionExpirationDate { get; internal set; }
        public DateTime cancellationDate { get; internal set; }
    }

    public class IAPSecurityException : Exception
    {
        public IAPSecurityException(string message) : base(message)
        {
        }
    }

    public class InvalidReceiptDataException : IAPSecurityException
    {
        public InvalidReceiptDataException(string message) : base(message)
        {
        }
    }

    public class CrossPlatformValidator
    {
        readonly byte[] googlePublicKey;
        readonly byte[] appleRootCert;
        readonly string appBundleId;
        readonly string appleRootCertName;

        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId)
            : this(googlePublicKey, appleRootCert, appBundleId, null)
        {
        }

        /// <summary>
        /// The keys, bundle ID and certificate name are only stored, and Validate never reads them;
        /// Unity IAP uses them to check the Google signature and the Apple certificate chain.
        /// </summary>
        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId, string appleRootCertName)
        {
            this.googlePublicKey = googlePublicKey;
            this.appleRootCert = appleRootCert;
            this.appBundleId = appBundleId;
            this.appleRootCertName = appleRootCertName;
        }

        /// <summary>
        /// No store signed anything here, so no receipt is ever valid.
        /// </summary>
        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            throw new InvalidReceiptDataException("Receipt cannot be validated: " + unityIAPReceipt);
        }
    }
}
