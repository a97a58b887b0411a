// Stand-in for the Google Mobile Ads plugin's API types that InterstitialAdMob uses, written from
// its calls and the interfaces in src/GoogleMobileAds/Common. Not the plugin.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interstitial whose load, check and show go through the ad network's client.
    /// </summary>
    public class InterstitialAd : IAdListener
    {
        private IGoogleMobileAdsInterstitialClient client;

        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public InterstitialAd(string adUnitId)
        {
            client = new StandInInterstitialClient(this);
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public bool IsLoaded()
        {
            return client.IsLoaded();
        }

        public void Show()
        {
            client.ShowInterstitial();
        }

        void IAdListener.FireAdLoaded()
        {
            Raise(AdLoaded, EventArgs.Empty);
        }

        void IAdListener.FireAdFailedToLoad(string message)
        {
            Raise(AdFailedToLoad, new AdFailedToLoadEventArgs { Message = message });
        }

        void IAdListener.FireAdOpened()
        {
            Raise(AdOpened, EventArgs.Empty);
        }

        void IAdListener.FireAdClosing()
        {
            Raise(AdClosing, EventArgs.Empty);
        }

        void IAdListener.FireAdClosed()
        {
            Raise(AdClosed, EventArgs.Empty);
        }

        void IAdListener.FireAdLeftApplication()
        {
            Raise(AdLeftApplication, EventArgs.Empty);
        }

        private void Raise<T>(EventHandler<T> handler, T args)
        {
            if (handler != null)
            {
                handler(this, args);
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    /// <summary>
    /// Named by IGoogleMobileAdsBannerClient only.
    /// </summary>
    public class AdSize
    {
    }

    /// <summary>
    /// Named by InterstitialAdMob's unused field only.
    /// </summary>
    public class BannerView
    {
    }
}
