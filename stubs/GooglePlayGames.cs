// Stand-in for the part of the Google Play Games plug-in that PlayGamesClientFactory names: no
// sign-in service, only the client types it chooses between and its debug log.
using System;

namespace GooglePlayGames.BasicApi {
	public interface IPlayGamesClient {
	}

	public struct PlayGamesClientConfiguration {
	}

	public class DummyClient : IPlayGamesClient {
	}
}

namespace GooglePlayGames.Android {
	public class AndroidClient {
	}
}

namespace GooglePlayGames.Native {
	public class NativeClient : BasicApi.IPlayGamesClient {
		public readonly Android.AndroidClient androidClient;

		public NativeClient (BasicApi.PlayGamesClientConfiguration config, Android.AndroidClient androidClient) {
			this.androidClient = androidClient;
		}
	}
}

namespace GooglePlayGames.OurUtils {
	public static class Logger {
		public static void d (string message) { Console.WriteLine ("Play Games: " + message); }
	}
}
