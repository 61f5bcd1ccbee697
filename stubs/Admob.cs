// Stand-in for the AdMob plug-in (namespace admob): no ad service, only the named banner slots with
// their size and position and whether an interstitial is loaded, printed as they change.
using System;
using System.Collections.Generic;

namespace admob {
	public class AdSize {
		public static readonly AdSize Banner = new AdSize ("banner 320x50");
		public static readonly AdSize SmartBanner = new AdSize ("smart banner");
		readonly string text;
		AdSize (string text) { this.text = text; }
		public AdSize (int width, int height) : this (width + "x" + height) { }
		public override string ToString () { return text; }
	}

	public static class AdPosition {
		public const int TOP_LEFT = 0, TOP_CENTER = 1, TOP_RIGHT = 2;
		internal static readonly string[] names = { "top left", "top centre", "top right" };
	}

	public class Admob {
		public static Admob instance;
		/// <summary>Each banner slot shown, by name: its size and position.</summary>
		public readonly SortedDictionary<string, string> banners = new SortedDictionary<string, string> ();
		public int interstitialsShown;
		bool initialized, loaded;

		public static Admob Instance () { return instance ?? (instance = new Admob ()); }

		public void initAdmob (string bannerId, string interstitialId) { initialized = true; }

		public void loadInterstitial () { loaded |= initialized; }

		public bool isInterstitialReady () { return loaded; }

		public void showInterstitial () {
			if (!loaded)
				return;
			loaded = false;
			interstitialsShown++;
			Console.WriteLine ("AdMob interstitial shown");
		}

		public void showBannerRelative (AdSize size, int position, int marginY, string instanceName) {
			banners [instanceName] = size + " at " + AdPosition.names [position];
			Console.WriteLine ("banner \"" + instanceName + "\" shown: " + banners [instanceName]);
		}

		public void removeBanner (string instanceName) {
			if (banners.Remove (instanceName))
				Console.WriteLine ("banner \"" + instanceName + "\" removed");
		}
	}
}
