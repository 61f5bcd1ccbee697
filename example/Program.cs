/*
 * Runs the game's scenes from the command line. Main registers the scenes, asks for scene 0 and
 * runs one frame so that the load takes place, then reads standard input one line at a time. Run
 * turns each line into an engine call. The on, off and button commands end with one extra frame,
 * wait runs its own frames, and key and show run none. Tap stands in for pressing a button, and
 * Show prints the object tree with the static state the game keeps.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Does the engine's part: loads scene 0 of the game, then plays a player's commands, one a line,
/// from standard input: a button's method name, wait SECONDS, key KEYCODE, on OBJECT, off OBJECT, show.
/// </summary>
public static class Program {
	public static void Main () {
		// Parsing and printing then use a dot whatever the machine's culture, so "wait 0.5" parses
		// the same everywhere.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register ();
		SceneManager.LoadScene (0);
		// LoadScene only marks the scene as pending; this frame builds it at its end, and its
		// scripts start on the next frame.
		Engine.Frame ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			// Blank lines and lines whose first word starts with # are skipped without an echo.
			if (words.Length == 0 || words [0].StartsWith ("#"))
				continue;
			Console.WriteLine ("> " + string.Join (" ", words));
			try {
				Run (words);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine ("usage: METHOD | wait SECONDS | key KEYCODE | on OBJECT | off OBJECT | show");
			}
		}
	}

	static void Run (string[] words) {
		switch (words [0]) {
		case "wait":
			// At 30 frames a second, wait 1 runs 30 frames, and wait 0.01 rounds to none.
			Engine.Wait (float.Parse (words [1]));
			return;
		case "key":
			// This runs no frame, so the key stays pressed until the next command that runs one,
			// where GetKeyDown sees it.
			if (Enum.TryParse (words [1], out KeyCode key))
				Engine.Press (key);
			else
				Console.WriteLine ("no key " + words [1]);
			return;
		case "on":
		case "off":
			// This searches switched-off objects too; where names repeat, such as the gameplay
			// scene's several Loading objects, the first one made wins.
			var o = Engine.objects.Find (x => x.name == words [1]);
			if (o == null)
				Console.WriteLine ("no object " + words [1] + " in this scene");
			o?.SetActive (words [0] == "on");
			break;
		case "show":
			Show ();
			return;
		default:
			Tap (words [0]);
			break;
		}
		Engine.Frame ();
	}

	/// <summary>Calls the method on the first switched-on script of the scene that has it, as its button would.</summary>
	static void Tap (string name) {
		// Objects are searched in creation order, then each object's components in order. A method
		// declared in UnityEngine, like CancelInvoke, is not taken as a button, and a disabled
		// script is passed over.
		foreach (var c in Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<Component> ())) {
			var method = c.GetType ().GetMethod (name, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
			if (method == null || method.DeclaringType.Namespace == "UnityEngine" || c is Behaviour b && !b.enabled)
				continue;
			Engine.Call (c, name);
			return;
		}
		Console.WriteLine ("no switched-on script has a method " + name);
	}

	static void Show () {
		Console.WriteLine ("scene \"" + Engine.sceneName + "\"");
		foreach (var root in Engine.objects.Where (o => o.transform.parent == null))
			Show (root, "  ");
		Console.WriteLine ("time scale " + Time.timeScale + ", audio paused " + AudioListener.pause + ", volume " + AudioListener.volume);
		Console.WriteLine ("Mainmenu.levelNo " + Mainmenu.levelNo + ", Mainmenu.modeNo " + Mainmenu.modeNo + ", Camtwo.viewNo " + Camtwo.viewNo);
		Console.WriteLine ("PlayerPrefs: " + string.Join (", ", PlayerPrefs.values.Select (p => p.Key + "=" + p.Value)));
		Console.WriteLine ("steering: accelerometer " + RCC_Settings.Instance.useAccelerometerForSteering + ", steering wheel " + RCC_Settings.Instance.useSteeringWheelForSteering);
		Console.WriteLine ("ad slots: " + string.Join (", ", admob.Admob.Instance ().banners.Select (p => p.Key + " (" + p.Value + ")")));
	}

	/// <summary>One line an object: on or off, where it stands and the values its components hold.</summary>
	static void Show (GameObject o, string indent) {
		// Fields that hold objects or components, or arrays of components such as camera views,
		// are left out; other public fields are printed through Value.
		var parts = o.GetComponents<Component> ().Where (c => !(c is Transform)).Select (c => c.GetType ().Name
			+ (c is Behaviour b && !b.enabled ? " disabled" : "")
			+ string.Concat (c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)
				.Where (f => !typeof (GameObject).IsAssignableFrom (f.FieldType) && !typeof (Component).IsAssignableFrom (f.FieldType.IsArray ? f.FieldType.GetElementType () : f.FieldType))
				.Select (f => " " + f.Name + "=" + Value (f.GetValue (c)))));
		Console.WriteLine (indent + o.name + (o.activeSelf ? " on" : " off") + " at " + o.transform.position + " turned " + o.transform.eulerAngles
			+ string.Concat (parts.Select (p => " | " + p)));
		foreach (var child in Engine.objects.Where (x => x.transform.parent == o.transform))
			Show (child, indent + "  ");
	}

	static string Value (object value) {
		// Arrays print as bracketed lists, element by element, and null prints as none.
		return value is Array a ? "[" + string.Join (", ", a.Cast<object> ().Select (Value)) + "]" : value?.ToString () ?? "none";
	}
}
