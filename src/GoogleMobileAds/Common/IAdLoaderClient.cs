using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Results arrive only through these two events, so attach handlers before calling LoadAd.
    /// </summary>
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // _____________________________________________________________________________________________________________________
        // METHODS

        /// <summary>
        /// Loads an ad.
        /// </summary>
        /// <param name="request">The ad request to be loaded.</param>
        void LoadAd(AdRequest request);
    }
}
