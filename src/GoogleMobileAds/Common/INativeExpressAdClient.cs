using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
	/// <summary>
	/// Has the same lifecycle as the banner client, but for native express views. It is created
	/// from a unit id, size and position, then loads a request and is shown, hidden or destroyed,
	/// with the same five events.
	/// </summary>
	internal interface INativeExpressAdClient {
		event EventHandler<EventArgs> OnAdLoaded;
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		event EventHandler<EventArgs> OnAdOpening;
		event EventHandler<EventArgs> OnAdClosed;
		event EventHandler<EventArgs> OnAdLeavingApplication;

		void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

		void LoadAd(AdRequest request);

		void ShowNativeExpressAdView();

		void HideNativeExpressAdView();

		void DestroyNativeExpressAdView();
	}
}
