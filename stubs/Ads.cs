// Stand-in for the phone's ad services (AdsManager and StartApp): each call prints what the phone
// would show, and does nothing more.
using System;

public static class AdsManager {
	public static void ShowBanner () {
		Console.WriteLine ("ad: banner shown");
	}

	public static void HideBanner () {
		Console.WriteLine ("ad: banner hidden");
	}

	public static void ShowInterstitial () {
		Console.WriteLine ("ad: interstitial shown");
	}

	public static void ShowAdmobInterstitial () {
		Console.WriteLine ("ad: AdMob interstitial shown");
	}

	public static void ShowMediationTestSuit () {
		Console.WriteLine ("ad: mediation test suite shown");
	}
}

namespace StartApp {
	public static class StartAppWrapper {
		public static void loadAd () {
			Console.WriteLine ("ad: StartApp ad loaded");
		}
	}
}
