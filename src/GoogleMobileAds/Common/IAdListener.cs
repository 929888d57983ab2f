namespace GoogleMobileAds.Common
{
    // Listens for events from the native ad object.
    internal interface IAdListener
    {
        // Called when an ad is successfully loaded.  This method is called
        // even when an ad was previously loaded.
        void FireAdLoaded();

        // Called when an ad request failed.
        void FireAdFailedToLoad(string message);

        // Called when an ad opens an overlay that covers the screen.
        void FireAdOpened();

        // Called before the ad overlay closes and returns the user to the app.
        void FireAdClosing();

        // Called when the ad overlay closes and returns the user to the app.
        void FireAdClosed();

        // Called when an ad causes the user to exit the app.
        void FireAdLeftApplication();
    }
}
