namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This is passed to ProcessCompletedInAppPurchase, and its ProductId names the product just
    /// bought.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId
        {
            get;
        }

        /// <summary>
        /// Called after the InAppPurchase was processed. This must be called to finish the transaction.
        /// </summary>
        void FinishPurchase();
    }
}
