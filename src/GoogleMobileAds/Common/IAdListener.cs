namespace GoogleMobileAds.Common
{
    // This interface defines the common listener methods supported by multiple ad types.
    internal interface IAdListener
    {
        /// <summary>
        /// Callbacks shared by ad types, raised as load, open and close events happen.
        /// </summary>
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
