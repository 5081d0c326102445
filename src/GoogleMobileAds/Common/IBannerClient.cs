using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This is the platform contract behind a banner. LoadAd, ShowBannerView, HideBannerView and
    /// DestroyBannerView act on the view that CreateBannerView builds, so create it first. The load
    /// outcome is reported only through OnAdLoaded or OnAdFailedToLoad, so attach handlers before
    /// calling LoadAd.
    /// </summary>
    internal interface IBannerClient
    {
        // _____________________________________________________________________________________________________________________
        // EVENTS

        /// <summary>
        /// Occurs when an ad is received.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;
        
        /// <summary>
        /// Occurs when an ad request failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Occurs when an ad is opened.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;
        
        /// <summary>
        /// Occurs when an ad is closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Occurs when an ad causes a user to exit the application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // _____________________________________________________________________________________________________________________
        // METHODS

        /// <summary>
        /// This method displays the banner with the specified banner size.
        /// </summary>
        /// <param name="adUnitId">Ad unit ID.</param>
	/// <param name="adSize">Ad size.</param>
        /// <param name="position">Position.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

		/// <summary>
        /// Loads an ad.
        /// </summary>
		/// <param name="request">The ad request to be loaded.</param>
		void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the ad.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the ad.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner.
        /// </summary>
        void DestroyBannerView();
    }
}
