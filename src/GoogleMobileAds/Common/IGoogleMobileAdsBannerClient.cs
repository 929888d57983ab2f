using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This is an internal interface for the method for interactions with native
    // object for GADMobileBannerView.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Create a Google BannerView object.
        void CreateBannerView(string adUnitId,
                              AdSize adSize,
                              AdPosition position);

        // Make an http request for a new banner ad.
        void LoadAd(AdRequest request);

        // This method displays the bannerView.
        void ShowBannerView();

        // This method hides the bannerView.
        void HideBannerView();

        // Destroys the BannerView object.
        void DestroyBannerView();
    }
}
