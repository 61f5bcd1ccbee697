/*
 * Checks the game's scripts end to end by driving the scenes that Scenes builds: build index 0 is
 * Loading, 1 Gameplay, 2 Secondloading and 3 MainMenu, in the order Register adds them. Each test
 * starts from the state the GameTest constructor resets. It loads a scene, advances time with
 * Frame and Wait, and calls button methods directly. Then it checks which objects are on, the ad
 * slots, the ad counters and static state. Wait rounds to whole 1/30 s frames, so pairs such as
 * 2.9 then 0.2 seconds bracket the moment something is due.
 */
using System;
using System.IO;
using System.Linq;
using admob;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native;
using Heyzap;
using SWS;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each thing the game does, run through the example's scenes.</summary>
public class JobTests : GameTest {
	[Fact]
	public void SplashOpensTheMenu () {
		// The splash scene is built at the end of this frame; its scripts start on the next one.
		Load (0);
		// The reference is taken now because Obj searches only the current scene's objects, and
		// the later menu load replaces that list.
		var sound = Obj ("sound");
		// These are set before the splash starts, so the check shows that starting it puts both
		// back to 1.
		Time.timeScale = 0.5f;
		AudioListener.volume = 0;
		Engine.Frame ();
		Assert.Equal ((1f, 1f), (Time.timeScale, AudioListener.volume));
		Assert.Equal ("large 300x250 at top centre", Slots ());
		// After 87 frames there is no full-screen ad yet; 6 frames later there is one
		// interstitial, so it falls due at about three seconds.
		Engine.Wait (2.9f);
		Assert.Equal (0, FullScreenAds ());
		Engine.Wait (0.2f);
		Assert.Equal (1, Admob.Instance ().interstitialsShown);
		// By about six seconds the splash has handed over to the menu, whose small banner replaces
		// the large slot.
		Engine.Wait (2.9f);
		Assert.Equal ("MainMenu", Engine.sceneName);
		Assert.Equal ("banner banner 320x50 at top right", Slots ());
		Assert.True (sound.activeSelf);
	}

	[Fact]
	public void MenuButtonsSwitchPanels () {
		// The extra frame runs the menu's Start.
		Load (3);
		Engine.Frame ();
		var menu = Script<Mainmenu> ();
		// Joins into one string the panels that are themselves switched on, in this fixed order.
		string Panels () {
			return string.Join (" ", new [] { "Main", "RikshawSelection", "Rikonf", "Mode_selection", "Level_selectioncity", "Level_selectionoffroad" }.Where (On));
		}
		Assert.Equal ("Main", Panels ());
		menu.Play ();
		Assert.Equal ("RikshawSelection Rikonf", Panels ());
		menu.Selectrik ();
		Assert.Equal ("Mode_selection", Panels ());
		menu.CityMode ();
		Assert.Equal ("Level_selectioncity", Panels ());
		menu.Backfrmcitytmode ();
		menu.OffroadMode ();
		Assert.Equal ("Level_selectionoffroad", Panels ());
		menu.BackfrmoffroadMode ();
		menu.BackfrmodetRik ();
		Assert.Equal ("RikshawSelection Rikonf", Panels ());
		menu.BackfrmRiktmain ();
		// Going back to the main panel leaves Rikonf on.
		Assert.Equal ("Main Rikonf", Panels ());
		Assert.Equal ("large 300x250 at top centre", Slots ());
		Engine.Wait (1);
		Assert.Equal (1, Admob.Instance ().interstitialsShown);
	}

	[Fact]
	public void FinishingALevelUnlocksTheNextInTheMenu () {
		// Scenes makes only L1 interactable, so this checks the progress carried from finishing
		// level 7 into the menu: L8 opens and L9 stays shut.
		Play (7);
		Obj ("Complet").SetActive (true);
		Engine.Frame ();
		Load (3);
		Engine.Frame ();
		Assert.True (Obj ("L8").GetComponent<Button> ().interactable);
		Assert.False (Obj ("L9").GetComponent<Button> ().interactable);
	}

	[Fact]
	public void NextReturnsToTheLevelListThroughSecondloading () {
		// Level 12 sits under Level_selectionoffroad, since levels 11 to 20 do; Next is expected
		// to set modeNo 3 and go through Secondloading.
		Play (12);
		Script<Gameplay> ().Next ();
		Engine.Frame ();
		Assert.Equal ((3, "Secondloading"), (Mainmenu.modeNo, Engine.sceneName));
		Engine.Frame ();
		Assert.Equal ("300x250 at top centre", Admob.Instance ().banners ["large"]);
		// Secondloading shows one interstitial within a second and hands over to Loading within
		// three more; after that the menu opens on the offroad list instead of Main.
		Engine.Wait (1);
		Assert.Equal (1, Admob.Instance ().interstitialsShown);
		Engine.Wait (3);
		Assert.Equal ("Loading", Engine.sceneName);
		Engine.Wait (6.1f);
		Assert.True (On ("Level_selectionoffroad"));
		Assert.False (On ("Main"));
	}

	[Fact]
	public void RickshawChoiceStepsTheViewsAndThePaint () {
		Load (3);
		Engine.Frame ();
		var cam = Script<Camtwo> ();
		cam.Next ();
		Assert.Equal ((1, true), (Camtwo.viewNo, On ("prevbtn")));
		cam.Next ();
		cam.Next ();
		Assert.Equal ((0, false), (Camtwo.viewNo, On ("prevbtn")));
		cam.Next ();
		cam.Previo ();
		Assert.Equal ((0, false), (Camtwo.viewNo, On ("prevbtn")));
		cam.Next ();
		var from = cam.transform.position;
		Engine.Frame ();
		// One frame eases the camera a fraction frameTime * transitionSpeed = 5/30 of the way to
		// view 1; the strings are compared so that float noise beyond two decimals does not count.
		Assert.Equal (Vector3.Lerp (from, cam.views [1].position, Engine.frameTime * 5).ToString (), cam.transform.position.ToString ());
		from = cam.transform.position;
		Engine.Press (KeyCode.Alpha5);
		Engine.Frame ();
		// Pressing Alpha5 sends the camera toward view 4 instead.
		Assert.Equal (Vector3.Lerp (from, cam.views [4].position, Engine.frameTime * 5).ToString (), cam.transform.position.ToString ());
		Play (3);
		Assert.Equal ("paint 1", Obj ("Rickshaw").GetComponent<Renderer> ().sharedMaterial.name);
	}

	[Fact]
	public void PickingALevelLoadsItAfterTheLoadingAds () {
		Load (3);
		// The menu's own first ad runs here, so the count below measures only the level's loading
		// ads.
		Engine.Wait (1.1f);
		int ads = FullScreenAds ();
		Script<Mainmenu> ().level20 ();
		Assert.Equal ((20, true), (Mainmenu.levelNo, On ("loading")));
		Engine.Frame ();
		Assert.Equal ("large 300x250 at top left", Slots ());
		// One more full-screen ad comes within a second, and the gameplay scene loads between 1.9
		// and 2 seconds after the frame at 948.
		Engine.Wait (1);
		Assert.Equal (ads + 1, FullScreenAds ());
		Engine.Wait (0.9f);
		Assert.Equal ("MainMenu", Engine.sceneName);
		Engine.Wait (0.1f);
		Assert.Equal ("Gameplay", Engine.sceneName);
	}

	[Fact]
	public void LevelSetUpSwitchesOnTheLevelAndItsTraffic () {
		// Level 2 is a city level: the city scenery, the second rickshaw path and cars 1, 2 and 4
		// come on, and the offroad objects stay off.
		Play (2);
		Assert.All (new [] { "Slevel", "level_2", "City", "Cityprops", "Rik2", "car1", "car2", "car4", "Mess2" }, n => Assert.True (On (n), n));
		Assert.All (new [] { "level_1", "Offroad", "Ter", "car3", "Mess1" }, n => Assert.False (On (n), n));
		var car4 = Obj ("car4").GetComponent<splineMove> ();
		Assert.Equal ((5f, 16, true), (car4.speed, car4.startPoint, car4.reverse));
		Assert.Equal ("banner banner 320x50 at top left", Slots ());
		// Level 2 leaves the rider without a material, while level 14 gives the rider and the
		// driver their first one.
		Assert.Null (Obj ("Rider").GetComponent<Renderer> ().sharedMaterial);
		Play (14);
		Assert.All (new [] { "level_14", "Offroad", "Offroadprops", "Ter", "Mess1" }, n => Assert.True (On (n), n));
		Assert.All (new [] { "City", "car5", "Elpha1" }, n => Assert.False (On (n), n));
		Assert.Equal ("cloth 0", Obj ("Rider").GetComponent<Renderer> ().sharedMaterial.name);
		Assert.Equal ("shirt 0", Obj ("Driver").GetComponent<Renderer> ().sharedMaterial.name);
	}

	[Fact]
	public void TimerRunsOutIntoTheFailPanel () {
		Play (1);
		var text = Obj ("Timetext").GetComponent<Text> ();
		Assert.Equal ("80", text.text);
		Engine.Wait (1);
		Assert.Equal ("79", text.text);
		// At 79.9 s nothing has failed; the next 3 frames bring the timer to 0, open the fail
		// panel, pause audio and show one ad.
		Engine.Wait (78.9f);
		Assert.False (On ("overpanel"));
		int ads = FullScreenAds ();
		Engine.Wait (0.1f);
		Assert.Equal ("0", text.text);
		Assert.True (On ("overpanel") && AudioListener.pause);
		Assert.Equal (ads + 1, FullScreenAds ());
		Engine.Wait (1.9f);
		Assert.False (On ("panel"));
		Engine.Wait (0.1f);
		Assert.True (On ("panel"));
		Engine.Frame ();
		// GameObject.Find gives the first switched-on Loading, here the one under overpanel.
		Assert.Equal (0f, GameObject.Find ("Loading").transform.localScale.x);
		Assert.Equal ("banner banner 320x50 at top left", Slots ());
		Obj ("overpanel").SetActive (false);
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void FinishStopsTheTimerAndShowsTheCompletePanel () {
		Play (3);
		Engine.Wait (1);
		// SetActive runs OnEnable at once, so audio is paused and the interstitial is shown before
		// any frame runs.
		Obj ("Complet").SetActive (true);
		Assert.True (AudioListener.pause);
		Assert.Equal (1, Admob.Instance ().interstitialsShown);
		Engine.Frame ();
		// Completing level 3 stores L4 = 1 in PlayerPrefs.
		Assert.Equal (1, PlayerPrefs.GetInt ("L4"));
		Assert.True (On ("Mess"));
		Engine.Wait (2);
		// The Loading under Complet is found here, since Complet's Loading is made first.
		Assert.Equal (0f, GameObject.Find ("Loading").transform.localScale.x);
		Assert.Equal ("banner banner 320x50 at top left", Slots ());
		Engine.Wait (1);
		Assert.True (On ("Acomp"));
		Assert.Equal ("banner banner 320x50 at top left", Slots ());
		Script<C_panel> ().Okk ();
		Assert.False (On ("Mess"));
		Assert.Equal ("banner banner 320x50 at top left; large 250x200 at top right", Slots ());
		// With the level complete, 100 s pass without the timer leaving 84 or the fail panel
		// opening.
		Engine.Wait (100);
		Assert.Equal ("84", Obj ("Timetext").GetComponent<Text> ().text);
		Assert.False (On ("overpanel"));
		Assert.True (AudioListener.pause);
		Obj ("Complet").SetActive (false);
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void PauseResumeRestartAndMenu () {
		Play (1);
		var game = Script<Gameplay> ();
		game.Pause ();
		Assert.True (On ("pauseload") && AudioListener.pause);
		Assert.Equal (0.5f, Time.timeScale);
		// Wait counts frames, not game time: at time scale 0.5, 4 s of frames are 2 s of engine
		// time.
		Engine.Wait (3.9f);
		Assert.False (On ("level_pause"));
		Engine.Wait (0.1f);
		Assert.True (On ("level_pause"));
		Engine.Wait (2);
		// From here engine time stands still, since deltaTime is frameTime times 0.
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (0f, GameObject.Find ("Loading").transform.localScale.x);
		game.Resume ();
		Assert.False (On ("level_pause") || On ("pauseload") || AudioListener.pause);
		Assert.Equal (1f, Time.timeScale);
		game.Pause ();
		Engine.Wait (4);
		game.Resume ();
		Obj ("Complet").SetActive (true);
		Engine.Wait (3.1f);
		Assert.True (On ("Acomp"));
		game.Pause ();
		// Restarting from the pause reloads Gameplay with time scale 1.
		game.Restart ();
		Engine.Frame ();
		Assert.Equal ((1f, "Gameplay"), (Time.timeScale, Engine.sceneName));
		Assert.False (On ("pauseload"));
		Engine.Frame ();
		Script<Gameplay> ().Menu ();
		Engine.Frame ();
		Assert.Equal ((1, "Secondloading"), (Mainmenu.modeNo, Engine.sceneName));
	}

	[Fact]
	public void HornSoundsForOneSecond () {
		// The horn is expected to stay on for 30 frames, one second, and then go off.
		Play (1);
		var horn = Obj ("Horn").GetComponent<AudioSource> ();
		Script<Gameplay> ().Hhorn ();
		Assert.True (horn.enabled);
		Engine.Wait (0.9f);
		Assert.True (horn.enabled);
		Engine.Wait (0.1f);
		Assert.False (horn.enabled);
	}

	[Fact]
	public void SteeringChoicesSetTheCarSettings () {
		Play (1);
		var control = Script<ChangeControl> ();
		(bool, bool) Steering () {
			return (RCC_Settings.Instance.useAccelerometerForSteering, RCC_Settings.Instance.useSteeringWheelForSteering);
		}
		// The first Controlselect sets accelerometer steering, Stering switches to the wheel, and
		// a second Controlselect leaves both off.
		control.Controlselect ();
		Assert.Equal ((true, false), Steering ());
		control.Stering ();
		Assert.Equal ((false, true), Steering ());
		control.Controlselect ();
		Assert.Equal ((false, false), Steering ());
		control.Tillt ();
		control.RightLeft ();
		Assert.Equal ((false, false), Steering ());
		Assert.True (On ("Mess1"));
		Obj ("Mess8").SetActive (true);
		control.Ook ();
		Assert.DoesNotContain (Enumerable.Range (1, 8), n => On ("Mess" + n));
	}

	[Fact]
	public void StoreButtonsOpenTheirPages () {
		// Console output is captured so the opened URLs can be counted; finally restores it even
		// if a call throws.
		var output = new StringWriter ();
		var console = Console.Out;
		Console.SetOut (output);
		try {
			Load (3);
			var menu = Script<Mainmenu> ();
			menu.Rateus (); menu.More (); menu.Bus (); menu.Shoting ();
			Play (1);
			var game = Script<Gameplay> ();
			game.Bus (); game.Fotbal (); game.park (); game.Shoting ();
			Script<C_panel> ().Rateus ();
		} finally {
			Console.SetOut (console);
		}
		// Nine store buttons each open a different store page.
		var urls = output.ToString ().Split ('\n').Where (l => l.StartsWith ("open URL https://play.google.com/store/apps/")).ToList ();
		Assert.Equal (9, urls.Count);
		Assert.Equal (9, urls.Distinct ().Count ());
	}

	[Fact]
	public void SharedAdLogicKeepsTheSlotsApart () {
		Play (13);
		Assert.Equal ("banner banner 320x50 at top left", Slots ());
		Assert.True (Advertisement.initialized && HeyzapAds.started);
		var ads = Ad_initailization.Instance ();
		Assert.Same (ads, Ad_initailization.Instance ());
		// Each call replaces the slots it owns: the loading ad leaves only the large slot, and the
		// menu ad leaves only a smart banner.
		ads.Loadingad ();
		Assert.Equal ("large 300x250 at top centre", Slots ());
		ads.MAinmenuADs ();
		Assert.Equal ("banner smart banner at top centre", Slots ());
		ads.MenuloadingAds ();
		ads.bannerSamll ();
		Assert.Equal ("banner banner 320x50 at top left; large 300x250 at top centre", Slots ());
		ads.GameplayBanner ();
		Assert.Equal ("banner banner 320x50 at top left", Slots ());
		ads.GameoverAds ();
		Assert.Equal ("large 250x200 at top right", Slots ());
	}

	[Fact]
	public void SceneryTurnsAndFollows () {
		Play (1);
		Engine.Frame ();
		Assert.Equal ("(0, 30, 0)", Obj ("Brush").transform.eulerAngles.ToString ());
		Assert.Equal ("(30, 0, 0)", Obj ("Wheel").transform.eulerAngles.ToString ());
		// The arrow at the origin faces Destination at (30, 0, 40), and atan2(30, 40) gives 36.87
		// degrees. The camera at (0, 5, -10) looks down at the origin, and atan2(5, 10) gives
		// 26.57 degrees.
		Assert.Equal ("(0, 36.87, 0)", Obj ("Arrow").transform.eulerAngles.ToString ());
		Assert.Equal ("(26.57, 0, 0)", Obj ("Camera").transform.eulerAngles.ToString ());
		Obj ("Destination").transform.position = new Vector3 (-40, 0, 0);
		Obj ("Rickshaw").transform.position = new Vector3 (0, 5, 0);
		Engine.Frame ();
		// A destination at (-40, 0, 0) gives a yaw of -90, printed as 270; with the rickshaw at
		// the camera's height, the camera looks level.
		Assert.Equal ("(0, 270, 0)", Obj ("Arrow").transform.eulerAngles.ToString ());
		Assert.Equal ("(0, 0, 0)", Obj ("Camera").transform.eulerAngles.ToString ());
		var car = Obj ("car1");
		car.transform.eulerAngles = new Vector3 (0, 90, 10);
		Script<Cart> ().Kar ();
		Assert.Equal ("(0, 0, 0)", car.transform.eulerAngles.ToString ());
		Assert.False (car.GetComponent<splineMove> ().enabled);
	}

	[Fact]
	public void PlayGamesClientFitsThePlatform () {
		// In the editor the factory gives a DummyClient; elsewhere it gives a NativeClient that
		// holds an AndroidClient.
		Application.isEditor = true;
		Assert.IsType<DummyClient> (PlayGamesClientFactory.GetPlatformPlayGamesClient (new PlayGamesClientConfiguration ()));
		Application.isEditor = false;
		var client = Assert.IsType<NativeClient> (PlayGamesClientFactory.GetPlatformPlayGamesClient (new PlayGamesClientConfiguration ()));
		Assert.NotNull (client.androidClient);
	}
}
