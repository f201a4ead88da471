/*
 * Native ad kinds, where CustomTemplate is the only value, zero.
 */
namespace GoogleMobileAds.Api {
	public enum NativeAdType {
		CustomTemplate = 0
	}
}
