// Stand-in for the ad network behind the Google Mobile Ads plugin: there is no ad network here, so
// it serves a blank interstitial at once. Not the plugin's client.
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class StandInInterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        private IAdListener listener;
        private bool loaded;

        public StandInInterstitialClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            loaded = false;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            listener.FireAdLoaded();
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Opens and closes the blank ad; it is used up.
        /// </summary>
        public void ShowInterstitial()
        {
            listener.FireAdOpened();
            listener.FireAdClosing();
            listener.FireAdClosed();
            loaded = false;
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }
    }
}
