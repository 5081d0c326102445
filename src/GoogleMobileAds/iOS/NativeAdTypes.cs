/*
 * Three boolean flags, one for each native ad kind, all false by default.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.iOS
{
    public struct NativeAdTypes
    {
        public bool CustomTemplateAd;

        public bool AppInstallAd;

        public bool ContentAd;
    }
}
