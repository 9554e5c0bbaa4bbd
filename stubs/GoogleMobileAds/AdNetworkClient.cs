// Stand-in for the ad network behind the Google Mobile Ads plugin: it serves no real ads. It prints
// what the player would see; no purchase ever happens here.
using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal class AdNetworkClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		private string adUnitId;
		private AdPosition position;
		private bool loaded;
		private IInAppPurchaseListener purchaseListener;
		private string androidPublicKey;

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void CreateInterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			// Unlike the real plugin, which requests an ad over the network and reports loading
			// later, this stub counts the ad as loaded at once.
			loaded = true;
		}

		public void ShowBannerView()
		{
			Debug.Log("banner " + adUnitId + " shown at " + position);
		}

		public void HideBannerView()
		{
			Debug.Log("banner " + adUnitId + " hidden");
		}

		public void DestroyBannerView()
		{
			if (adUnitId != null) Debug.Log("banner " + adUnitId + " dropped");
			adUnitId = null;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void ShowInterstitial()
		{
			Debug.Log("interstitial " + adUnitId + " shown");
			loaded = false;
		}

		public void DestroyInterstitial()
		{
			loaded = false;
		}

		public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey)
		{
			purchaseListener = listener;
			this.androidPublicKey = androidPublicKey;
		}
	}
}
