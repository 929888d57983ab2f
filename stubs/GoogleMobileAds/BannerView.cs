// Stand-in for the Google Mobile Ads plug-in's banner, not the plug-in: no ad network is reached.
// Its client stands for the network and prints what it is asked to do.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize { Width = 320, Height = 50 };

        public int Width, Height;
    }

    public class AdRequest
    {
    }

    public class BannerView
    {
        private IGoogleMobileAdsBannerClient client = new BannerClient();

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) => client.CreateBannerView(adUnitId, adSize, position);

        public void LoadAd(AdRequest request) => client.LoadAd(request);

        public void Show() => client.ShowBannerView();

        public void Hide() => client.HideBannerView();
    }

    internal class BannerClient : IGoogleMobileAdsBannerClient
    {
        private string banner;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            banner = $"banner {adUnitId} {adSize.Width}x{adSize.Height} {position}";
            Print("created");
        }

        public void LoadAd(AdRequest request) => Print("loaded");

        public void ShowBannerView() => Print("shown");

        public void HideBannerView() => Print("hidden");

        public void DestroyBannerView() => Print("destroyed");

        private void Print(string state) => Console.WriteLine(banner + ": " + state);
    }
}
