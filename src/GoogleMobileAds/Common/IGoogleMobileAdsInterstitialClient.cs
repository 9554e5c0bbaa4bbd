/*
 * Platform contract for interstitial ads: create, load, query IsLoaded, show and destroy, plus
 * wiring an in-app purchase listener with the Android key.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal interface IGoogleMobileAdsInterstitialClient
	{
		void CreateInterstitialAd(string adUnitId);
		void LoadAd(AdRequest request);
		bool IsLoaded();
		void ShowInterstitial();
		void DestroyInterstitial();
		void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
	}
}
