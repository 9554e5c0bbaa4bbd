/*
 * Result of an in-app purchase: its product id and completion call.
 */
namespace GoogleMobileAds.Api
{
	public interface IInAppPurchaseResult
	{
		void FinishPurchase();

		string ProductId { get; }
	}
}
