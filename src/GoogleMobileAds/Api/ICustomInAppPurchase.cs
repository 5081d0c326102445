/*
 * A purchase exposes its product ID and accepts a recorded resolution.
 */
namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase
    {
        string ProductId
        {
            get;
        }

        void RecordResolution(PurchaseResolutionType resolution);
    }
}
