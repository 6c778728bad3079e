namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Callback interface for in-app purchase processing.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Called to indicate a successfully completed transaction.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Returns whether or not a purchase for the given SKU should be accepted.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Returns the Android Public Key.
        /// </summary>
        /// <value>
        /// Should only be non-null when used with ads serving to Android devices.
        /// </value>
        /// <remarks>
        /// It is the responsibility of the processor to ensure the value returned is the
        /// expected key (since it differs per application).
        /// <para>
        /// Alternatively, a no-op processor implementation could implement
        /// IInAppPurchaseListener directly so the key is never requested.
        /// </para>
        /// </remarks>
        string AndroidPublicKey { get; }
    }
}
