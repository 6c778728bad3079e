namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Callback interface for in-app purchase processing.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Receives notification that the user has initiated an in-app purchase, using
        /// a custom form of payment.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
