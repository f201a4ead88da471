/*
 * Contract for code that handles a custom in-app purchase it receives.
 */
namespace GoogleMobileAds.Api {
	public interface ICustomInAppPurchaseProcessor {
		void ProcessInAppPurchase(ICustomInAppPurchase purchase);
	}
}
