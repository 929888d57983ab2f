using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This is the internal interface for methods for interactions with native
    // object for GADInterstitialClient. 
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Create an Interstitial object.
        void CreateInterstitialAd(string adUnitId);

        // Make an http request for a new interstitial ad.
        void LoadAd(AdRequest request);

        // Gets a value indicating whether this instance is loaded.
        bool IsLoaded();

        // Shows the interstitial ad.
        void ShowInterstitial();

        // Destroys the interstitial.
        void DestroyInterstitial();
    }
}
