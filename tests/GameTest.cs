using System.Linq;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine with the example's scenes and no static state left over.</summary>
public abstract class GameTest {
	protected GameTest () {
		Engine.Reset ();
		Scenes.Register ();
		Admob.instance = null;
		Advertisement.initialized = false;
		Advertisement.shown = 0;
		HeyzapAds.started = false;
		HZVideoAd.shown = 0;
		RCC_Settings.Instance = new RCC_Settings ();
		Application.isEditor = false;
		Mainmenu.levelNo = 0;
		Mainmenu.modeNo = 1;
		Camtwo.viewNo = 0;
	}

	/// <summary>Loads a scene as the engine does at the end of a frame; its scripts start on the next one.</summary>
	protected static void Load (int index) {
		SceneManager.LoadScene (index);
		Engine.Frame ();
	}

	/// <summary>Loads the gameplay scene for a level and runs its first frame.</summary>
	protected static void Play (int level) {
		Mainmenu.levelNo = level;
		Load (1);
		Engine.Frame ();
	}

	protected static GameObject Obj (string name) { return Engine.objects.Find (o => o.name == name); }

	protected static bool On (string name) { return Obj (name).activeSelf; }

	protected static T Script<T> () { return Engine.objects.SelectMany (o => o.GetComponents<T> ()).First (); }

	protected static string Slots () { return string.Join ("; ", Admob.Instance ().banners.Select (b => b.Key + " " + b.Value)); }

	protected static int FullScreenAds () { return Admob.Instance ().interstitialsShown + Advertisement.shown + HZVideoAd.shown; }
}
