/*
 * A purchase result that gives its product id and a call to finish it.
 */
namespace GoogleMobileAds.Api {
	public interface IInAppPurchaseResult {
		string ProductId { get; }

		void FinishPurchase();
	}
}
