// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad service; a video is ready once the
// network is initialized, and each one shown is counted and printed.
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool initialized;
		public static int shown;

		public static void Initialize (string gameId) { initialized = true; }

		public static bool IsReady () { return initialized; }

		public static void Show () {
			if (!initialized)
				return;
			shown++;
			Console.WriteLine ("Unity Ads video shown");
		}
	}
}
