namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The outcome is reported back on the purchase object by calling its RecordResolution.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when a (one-time) product is purchased. Must call RecordResolution to avoid the
        /// purchase lingering in memory. Calling Dispose also removes the reference.
        /// </summary>
        /// <param name="purchase">Product purchased.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
