// Stand-in for the ad services: each request prints one line and shows nothing.
using System;

namespace AdsManagerAPI {
	public class AdsManager {
		public static readonly AdsManager Instance = new AdsManager();

		public void ShowBanner() => Console.WriteLine("ads: banner shown");
		public void HideBanner() => Console.WriteLine("ads: banner hidden");
		public void ShowInterstitial() => Console.WriteLine("ads: interstitial shown");
	}
}

namespace GoogleMobileAds.Api {
	public class AdRequest { }
	public class AdSize { }
	public class AdFailedToLoadEventArgs : EventArgs { }
	public class CustomNativeEventArgs : EventArgs { }
}
