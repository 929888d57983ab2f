/*
 * Keeps the last awakened instance statically; RequestBanner creates a bottom banner for bannerId
 * and loads an ad.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	public static AdsManager instance;

	public string bannerId;

	public BannerView bannerView;

	private void Awake()
	{
		instance = this;
	}

	public void RequestBanner()
	{
		bannerView = new BannerView(bannerId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest());
	}
}
