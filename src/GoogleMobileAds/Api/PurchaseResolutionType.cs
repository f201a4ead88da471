/*
 * Four outcomes a purchase can resolve with, numbered zero to three.
 */
namespace GoogleMobileAds.Api {
	public enum PurchaseResolutionType {
		Failure = 0,
		Success = 1,
		Cancelled = 2,
		InvalidProduct = 3
	}
}
