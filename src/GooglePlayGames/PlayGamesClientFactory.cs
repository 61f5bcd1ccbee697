/*
 * Chooses the Play Games client. Inside the Unity editor it returns a DummyClient and ignores
 * config. Elsewhere it wraps config together with a new AndroidClient in a NativeClient. The class
 * is internal, so only code in the same assembly can ask for a client.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.Android;
using GooglePlayGames.Native;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames
{
    internal class PlayGamesClientFactory
    {
        internal static IPlayGamesClient GetPlatformPlayGamesClient(PlayGamesClientConfiguration config)
        {
            if (UnityEngine.Application.isEditor)
            {
                Logger.d("Creating IPlayGamesClient in editor, using DummyClient.");
                return new DummyClient();
            }
            else
            {
                Logger.d("Creating Android IPlayGamesClient Client");

				return new NativeClient(config, new AndroidClient());
            }
        }
    }
}
