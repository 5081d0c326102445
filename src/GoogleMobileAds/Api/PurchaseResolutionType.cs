namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumeration used to generate feedback on whether or not the developer processed the in-app
    /// purchase. Called with ICustomInAppPurchase.OnInAppRecordResolution.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The product was not fulfilled. Things went wrong.
        /// </summary>
        Failure,

        /// <summary>
        /// The product was fullilled gracefull.
        /// </summary>
        Success,

        /// <summary>
        /// The product was not fulfilled. The user cancelled the purchase process.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The product was not able to be found.
        /// </summary>
        InvalidProduct
    };
}
