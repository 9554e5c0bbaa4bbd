/*
 * Keeps one ad component reachable through Instance, set in Awake, and drives a banner client and
 * an interstitial client. The interstitial is requested up front and again after every show, while
 * the banner view is only created by ReloadNormalBanner.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class AdMob : MonoBehaviour {

	public static AdMob Instance;
	public string bannerUnitId;
	public string interstitialUnitId;
	public AdPosition bannerPosition = AdPosition.Bottom;
	private IGoogleMobileAdsBannerClient banner;
	private IGoogleMobileAdsInterstitialClient interstitial;

	void Awake () {
		Instance = this;
		banner = new AdNetworkClient();
		interstitial = new AdNetworkClient();
		interstitial.CreateInterstitialAd(interstitialUnitId);
		interstitial.LoadAd(new AdRequest());
	}

	public void ReloadNormalBanner() {
		// Dropping first keeps at most one banner up across repeated calls.
		banner.DestroyBannerView();
		banner.CreateBannerView(bannerUnitId, AdSize.Banner, bannerPosition);
		banner.LoadAd(new AdRequest());
		banner.ShowBannerView();
	}

	public void ShowInterstitialBanner() {
		if (interstitial.IsLoaded()) {
			interstitial.ShowInterstitial();
		}
		interstitial.LoadAd(new AdRequest());
	}
}
