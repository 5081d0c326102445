namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Checkout goes through only after IsValidPurchase returns true. Delivery must finish inside
    /// ProcessCompletedInAppPurchase, because checkout ends when it returns.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Required android only: The base 64 encoded public key.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey
        {
            // Only a getter is declared, so callers cannot set the key through this interface.
            get;
        }

        /// <summary>
        /// Should return whether the purchase can proceed.
        /// </summary>
        /// <param name="sku">Product identifier.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Called once the product has been successfully purchased. Checkout wil be finished after this
        /// method exits.
        /// </summary>
        /// <param name="result">Product result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
    }
}
