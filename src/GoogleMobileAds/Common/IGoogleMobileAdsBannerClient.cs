using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-specific banner operations. CreateBannerView must run before LoadAd, show or hide.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a banner adview.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner adview on the screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner adview from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner adview.
        /// </summary>
        void DestroyBannerView();
    }
}
