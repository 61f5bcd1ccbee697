using System.Linq;
using System.Reflection;
using SWS;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes as the engine would load them from the build, made in code from the scripts
/// of src/: every object a script reads is here, switched off as the saved scene holds it.
/// </summary>
public static class Scenes {
	public static void Register () {
		Engine.AddScene ("Loading", LoadingScene);
		Engine.AddScene ("Gameplay", GameplayScene);
		Engine.AddScene ("Secondloading", () => Add<Secondloading> (new GameObject ("Secondloading")));
		Engine.AddScene ("MainMenu", MainMenuScene);
	}

	static void LoadingScene () {
		Add<loadingads> (new GameObject ("Splash"));
	}

	static void MainMenuScene () {
		new GameObject ("Main");
		var city = New ("Level_selectioncity", false);
		var offroad = New ("Level_selectionoffroad", false);
		for (int n = 1; n <= 20; n++)
			New ("L" + n, true, n <= 10 ? city : offroad).AddComponent<Button> ().interactable = n == 1;
		New ("prevbtn", false, New ("RikshawSelection", false));
		Add<LoadingFirst> (New ("loading", false));
		var camera = Add<Camtwo> (New ("cam", true));
		camera.transitionSpeed = 5;
		camera.views = Enumerable.Range (0, 5).Select (n => {
			var view = new GameObject ("View" + n).transform;
			view.position = new Vector3 (n * 4 - 8, 2 + n, -6);
			view.eulerAngles = new Vector3 (10, 340 + n * 10, 0);
			return view;
		}).ToArray ();
		var menu = new GameObject ("Menu");
		Add<Mainmenu> (menu);
		Add<MENULOADADS> (menu);
	}

	static void GameplayScene () {
		New ("Horn", true).AddComponent<AudioSource> ().enabled = false;
		var complet = New ("Complet", false);
		Add<C_panel> (complet);
		Add<Completead> (complet);
		New ("Loading", true, complet);
		var over = New ("overpanel", false);
		Add<F_panel> (over);
		Add<Failads> (over);
		New ("Loading", true, over);
		Add<P_panel> (New ("pauseload", false));
		var pauseMenu = New ("level_pause", false);
		Add<Pausead> (pauseMenu);
		New ("Loading", true, pauseMenu);

		var manager = new GameObject ("GameManager");
		Add<Gameplay> (manager);
		Add<Timer> (manager).Timetext = new GameObject ("Timetext").AddComponent<Text> ();
		Add<ChangeControl> (manager);
		Add<playareaads> (manager);
		foreach (var name in new [] { "Rik1", "Rik2", "Rik3", "car1", "car2", "car3", "car4", "car5", "car6", "car7", "car8", "car9", "Track1", "zebra1", "zebra2", "Elpha1", "Elpha2" })
			Named (name).AddComponent<splineMove> ();
		Add<Cart> (Named ("car1"));

		var rickshaw = Dressed<Matichange> (new GameObject ("Rickshaw"), "paint");
		Add<WhelGhoom> (New ("Wheel", true, rickshaw));
		Dressed<Clothchange> (New ("Rider", true, rickshaw), "cloth");
		Dressed<Clothmale> (New ("Driver", true, rickshaw), "shirt");
		new GameObject ("Arrow").AddComponent<Arrow_Scripit> ();
		new GameObject ("Destination") { tag = "edar" }.transform.position = new Vector3 (30, 0, 40);
		var camera = new GameObject ("Camera");
		camera.transform.position = new Vector3 (0, 5, -10);
		camera.AddComponent<Cama_scripit> ().target = rickshaw.transform;
		Add<BrushRotate> (new GameObject ("Brush"));
	}

	/// <summary>A new object of the scene, on or off, under parent.</summary>
	static GameObject New (string name, bool on, GameObject parent = null) {
		var o = new GameObject (name);
		o.transform.parent = parent?.transform;
		o.SetActive (on);
		return o;
	}

	static GameObject Named (string name) {
		return Engine.objects.Find (x => x.name == name);
	}

	/// <summary>
	/// Adds a script with each empty public GameObject field wired to the object of that name, made
	/// off under the script's own object where the scene has none.
	/// </summary>
	static T Add<T> (GameObject o) where T : MonoBehaviour, new() {
		var script = o.AddComponent<T> ();
		foreach (var field in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance))
			if (field.FieldType == typeof (GameObject) && field.GetValue (script) == null)
				field.SetValue (script, Named (field.Name) ?? New (field.Name, false, o));
		return script;
	}

	/// <summary>A renderer with a script that picks one of three materials for it.</summary>
	static GameObject Dressed<T> (GameObject o, string material) where T : MonoBehaviour, new() {
		o.AddComponent<Renderer> ();
		typeof (T).GetField ("material").SetValue (Add<T> (o), Enumerable.Range (0, 3).Select (n => new Material { name = material + " " + n }).ToArray ());
		return o;
	}
}
