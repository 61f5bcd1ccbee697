// Stand-in for the Heyzap ads SDK (namespace Heyzap): no ad service; a video is ready once the
// SDK is started, and each one shown is counted and printed.
using System;

namespace Heyzap {
	public static class HeyzapAds {
		public const int FLAG_NO_OPTIONS = 0;
		public static bool started;
		public static void Start (string publisherId, int options) { started = true; }
	}

	public static class HZInterstitialAd {
		public static void Fetch () { }
	}

	public static class HZVideoAd {
		public static int shown;

		public static bool isAvailable () { return HeyzapAds.started; }

		public static void show () {
			if (!isAvailable ())
				return;
			shown++;
			Console.WriteLine ("Heyzap video shown");
		}
	}
}
