/*
 * Checks game rules by playing levels through the GameTest helpers and asserting which scene
 * objects are active, which PlayerPrefs keys were written and which ad calls ran. Static values
 * such as Mainmenu.levelNo and Mainmenu.modeNo carry from one step into later steps of the same
 * test.
 */
using System.Linq;
using admob;
using Heyzap;
using SWS;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The branches and rules that the jobs rest on.</summary>
public class RuleTests : GameTest {
	[Fact]
	public void GameplayAtTheEdgeLevels () {
		Mainmenu.levelNo = 1;
		Load (1);
		Obj ("Offroad").SetActive (true);
		Engine.Frame ();
		// Offroad was switched on before the first frame but is off again after one frame at level
		// 1.
		Assert.False (On ("Offroad"));
		Play (20);
		Assert.All (new [] { "level_20", "Offroad", "Ter", "Elpha2", "Rik3", "Track1", "Mess8" }, n => Assert.True (On (n), n));
		Assert.All (new [] { "car6", "car9", "City" }, n => Assert.False (On (n), n));
		Assert.Equal ((2, 3), (Obj ("Elpha2").GetComponent<splineMove> ().startPoint, Obj ("Rik3").GetComponent<splineMove> ().startPoint));
		Mainmenu.modeNo = 1;
		// With modeNo at 1, playing level 0 shows the Slevel and overpanel objects and no level_
		// or Mess objects.
		Play (0);
		Assert.True (On ("Slevel") && On ("overpanel"));
		Assert.DoesNotContain (Enumerable.Range (1, 20), n => On ("level_" + n));
		Assert.DoesNotContain (Enumerable.Range (1, 8), n => On ("Mess" + n));
		Assert.Equal ("banner banner 320x50 at top left", Slots ());
		Script<Gameplay> ().Next ();
		Assert.Equal (1, Mainmenu.modeNo);
	}

	[Fact]
	public void CompletePanelAtTheEdgeLevels () {
		foreach (var (level, unlocked, message, gameOverSlot) in new [] { (18, "L19", true, false), (19, "L20", false, true), (20, "", false, true) }) {
			// Cleared on each pass so the joined keys hold only what this completion wrote, e.g.
			// "L19" after level 18 and nothing after level 20.
			PlayerPrefs.values.Clear ();
			Play (level);
			Obj ("Complet").SetActive (true);
			Engine.Wait (3.1f);
			Assert.Equal (unlocked, string.Join ("", PlayerPrefs.values.Keys));
			Assert.Equal (message, On ("Mess"));
			Assert.True (On ("Acomp"));
			Assert.Equal (gameOverSlot, Admob.Instance ().banners.ContainsKey ("large"));
		}
	}

	[Fact]
	public void ScaledTimeHoldsInvokesAndCoroutines () {
		Play (1);
		var game = Script<Gameplay> ();
		var horn = Obj ("Horn").GetComponent<AudioSource> ();
		game.Pause ();
		// While paused, this horn stays enabled through 1.9 seconds and is off by 2 seconds.
		game.Hhorn ();
		Engine.Wait (1.9f);
		Assert.True (horn.enabled);
		Engine.Wait (0.1f);
		Assert.False (horn.enabled);
		Engine.Wait (6);
		Assert.Equal (0f, Time.timeScale);
		game.Hhorn ();
		int ads = FullScreenAds ();
		// Re-activating pauseload while paused adds no full-screen ad, and the second horn stays
		// on until Resume.
		Obj ("pauseload").SetActive (false);
		Obj ("pauseload").SetActive (true);
		Engine.Wait (10);
		Assert.True (horn.enabled);
		Assert.Equal (ads, FullScreenAds ());
		game.Resume ();
		Engine.Wait (1);
		Assert.False (horn.enabled);
		Assert.Equal (ads, FullScreenAds ());
	}

	[Fact]
	public void AdNetworksAreTriedInOrder () {
		var ads = Ad_initailization.Instance ();
		var admob = Admob.Instance ();
		// With no network set up, neither call shows anything.
		ads.loadindvideoads ();
		ads.DElayfail ();
		Assert.Equal (0, FullScreenAds ());
		Advertisement.Initialize ("");
		ads.loadindvideoads ();
		Assert.Equal (1, Advertisement.shown);
		HeyzapAds.Start ("", HeyzapAds.FLAG_NO_OPTIONS);
		ads.DElayfail ();
		Assert.Equal ((1, 1), (Advertisement.shown, HZVideoAd.shown));
		admob.initAdmob ("", "");
		admob.loadInterstitial ();
		// Once an AdMob interstitial is loaded, DElayfail and loadindvideoads both show it instead
		// of the other networks.
		ads.DElayfail ();
		admob.loadInterstitial ();
		ads.loadindvideoads ();
		Assert.Equal ((2, 1, 1), (admob.interstitialsShown, Advertisement.shown, HZVideoAd.shown));
		// With no interstitial loaded, pauseAds uses Unity Ads, and a loaded interstitial takes
		// priority again.
		ads.pauseAds ();
		Assert.Equal (2, Advertisement.shown);
		admob.loadInterstitial ();
		ads.pauseAds ();
		Assert.Equal (3, admob.interstitialsShown);
		Assert.True (admob.isInterstitialReady ());
	}
}
