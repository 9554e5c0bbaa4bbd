/*
 * Callbacks an app implements to validate and complete in-app purchases.
 */
namespace GoogleMobileAds.Api
{
	public interface IInAppPurchaseHandler
	{
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);

		bool IsValidPurchase(string sku);

		string AndroidPublicKey { get; }
	}
}
