namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Encapsulates a custom in-app purchase which is currently in progress.
    /// </summary>
    /// <remarks>
    /// When a custom processor is used, it must record the user's decision within a
    /// reasonable amount of time, otherwise the purchase will time out.
    /// </remarks>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Product id of the purchase waiting for a decision.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the user's decision to proceed with the in-app purchase.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
