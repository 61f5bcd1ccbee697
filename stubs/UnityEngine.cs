// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): not
// the engine, only the objects, components and frame loop that the scripts of src/ call, run by a
// host (the example or a test) through Engine. It prints what the engine would show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>The host's side of the engine: scenes in build order, loading and the frame loop.</summary>
	public static class Engine {
		/// <summary>
		/// Every frame advances a fixed 1/30 s times timeScale, unlike Unity, where deltaTime
		/// follows real frame time; Wait(1) is thus exactly 30 frames.
		/// </summary>
		public const float frameTime = 1f / 30;
		public static readonly List<(string name, Action build)> scenes = new List<(string, Action)> ();
		public static List<GameObject> objects = new List<GameObject> ();
		public static string sceneName;
		public static int frameCount;
		internal static bool building;
		internal static double time;
		internal static int pendingScene = -1;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		static List<(double due, MonoBehaviour owner, string method)> invokes = new List<(double, MonoBehaviour, string)> ();
		internal static List<Coroutine> coroutines = new List<Coroutine> ();

		public static void AddScene (string name, Action build) { scenes.Add ((name, build)); }

		/// <summary>Back to a fresh engine: no scenes, no objects, nothing stored, time scale 1.</summary>
		public static void Reset () {
			scenes.Clear (); objects.Clear (); invokes.Clear (); coroutines.Clear (); keys.Clear ();
			sceneName = null; frameCount = 0; time = 0; pendingScene = -1;
			Time.timeScale = 1; Time.deltaTime = 0;
			PlayerPrefs.values.Clear ();
			AudioListener.pause = false; AudioListener.volume = 1;
		}

		public static void Press (KeyCode key) { keys.Add (key); }

		public static void Wait (float seconds) {
			for (int n = (int)Math.Round (seconds / frameTime); n > 0; n--)
				Frame ();
		}

		/// <summary>One frame: Start where due, Update, due invokes and coroutines, LateUpdate, then a pending scene load.</summary>
		public static void Frame () {
			frameCount++;
			Time.deltaTime = frameTime * Time.timeScale;
			time += Time.deltaTime;
			foreach (var b in Live ()) {
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					Call (b, "Start");
				}
			}
			Each ("Update");
			foreach (var due in invokes.Where (i => i.due <= time + 1e-6).ToList ())
				if (invokes.Remove (due))
					Call (due.owner, due.method);
			foreach (var c in coroutines.ToList ())
				if (c.frame < frameCount && c.due <= time + 1e-6 && coroutines.Contains (c))
					c.Step ();
			Each ("LateUpdate");
			keys.Clear ();
			if (pendingScene >= 0)
				Load ();
		}

		static List<MonoBehaviour> Live () {
			return objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		}

		static void Each (string callback) {
			foreach (var b in Live ())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
					Call (b, callback);
		}

		/// <summary>Ends the old scene's objects with their coroutines and invokes, then builds the new one.</summary>
		static void Load () {
			int index = pendingScene;
			pendingScene = -1;
			foreach (var o in objects.Where (o => o.transform.parent == null && o.activeSelf).ToList ())
				o.Switched (false);
			objects = new List<GameObject> ();
			invokes.Clear ();
			coroutines.Clear ();
			sceneName = scenes [index].name;
			building = true;
			try {
				scenes [index].build ();
			} finally {
				building = false;
			}
			Console.WriteLine ("scene " + index + " \"" + sceneName + "\" loaded");
			foreach (var o in objects.Where (o => o.transform.parent == null && o.activeSelf).ToList ())
				o.Switched (true);
		}

		internal static void LoadScene (int index) {
			if (index < 0 || index >= scenes.Count)
				throw new ArgumentException ("scene " + index + " is not in the build");
			pendingScene = index;
		}

		internal static void Invoke (MonoBehaviour owner, string method, float delay) {
			invokes.Add ((time + delay, owner, method));
		}

		internal static void CancelInvoke (MonoBehaviour owner) {
			invokes.RemoveAll (i => i.owner == owner);
		}

		/// <summary>Calls a script's own callback by name, if it has one; an exception is printed and the frame goes on.</summary>
		public static void Call (object target, string name) {
			var method = target.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null)
				return;
			try {
				method.Invoke (target, null);
			} catch (TargetInvocationException e) {
				Console.WriteLine ("exception in " + target.GetType ().Name + "." + name + ": " + e.InnerException);
			}
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}

	/// <summary>
	/// Only two key codes exist here, unlike Unity's full KeyCode enum, so other key names fail to
	/// parse.
	/// </summary>
	public enum KeyCode { None, Alpha5 }

	public static class Input {
		public static bool GetKeyDown (KeyCode key) { return Engine.keys.Contains (key); }
	}

	public static class PlayerPrefs {
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int> ();
		public static int GetInt (string key) { return values.TryGetValue (key, out int v) ? v : 0; }
		public static void SetInt (string key, int value) { values [key] = value; }
	}

	public static class Application {
		public static bool isEditor;
		/// <summary>
		/// This prints the URL instead of opening it, as Unity would.
		/// </summary>
		public static void OpenURL (string url) { Console.WriteLine ("open URL " + url); }
		public static void LoadLevel (int index) { Engine.LoadScene (index); }
		public static void LoadLevel (string name) { Engine.LoadScene (Engine.scenes.FindIndex (s => s.name == name)); }
	}

	public static class AudioListener {
		public static bool pause;
		public static float volume = 1;
	}

	public static class Mathf {
		public static float LerpAngle (float a, float b, float t) {
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180)
				delta -= 360;
			return a + delta * Math.Clamp (t, 0, 1);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Math.Clamp (t, 0, 1);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
		/// <summary>
		/// This prints up to two decimals, drops trailing zeros and shows -0 as 0, e.g. (0, 36.87,
		/// 0), unlike Unity's fixed count of decimals.
		/// </summary>
		public override string ToString () { return FormattableString.Invariant ($"({x + 0f:0.##}, {y + 0f:0.##}, {z + 0f:0.##})"); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static readonly Quaternion identity = new Quaternion (0, 0, 0, 1);

		/// <summary>Turns about z, then x, then y, as the engine does.</summary>
		public static Quaternion Euler (float x, float y, float z) {
			Quaternion Axis (float deg, int i) {
				double h = deg * Math.PI / 360;
				float s = (float)Math.Sin (h), c = (float)Math.Cos (h);
				return new Quaternion (i == 0 ? s : 0, i == 1 ? s : 0, i == 2 ? s : 0, c);
			}
			return Axis (y, 1) * Axis (x, 0) * Axis (z, 2);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public Vector3 eulerAngles {
			get {
				double m12 = 2 * (y * z - w * x), ex = Math.Asin (Math.Clamp (-m12, -1, 1)), ey, ez = 0;
				if (Math.Abs (m12) < 0.9999) {
					ey = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
					ez = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				} else {
					ey = Math.Atan2 (-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
				}
				// Angles are rounded to three decimals here, which Unity does not do.
				float Deg (double r) { float d = (float)Math.Round (r * 180 / Math.PI, 3) % 360; return d < 0 ? d + 360 : d; }
				return new Vector3 (Deg (ex), Deg (ey), Deg (ez));
			}
		}
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();

		/// <summary>A new object belongs to the scene that is loaded or being built.</summary>
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			if (activeSelf == value)
				return;
			bool was = activeInHierarchy;
			activeSelf = value;
			// While a scene is being built, switching an object gives no OnEnable or OnDisable,
			// unlike Unity; Load calls OnEnable for the finished scene instead.
			if (Engine.building)
				return;
			Console.WriteLine (name + (value ? " on" : " off"));
			if (was != activeInHierarchy)
				Switched (value);
		}

		/// <summary>Calls OnEnable or OnDisable down the hierarchy; switching off ends the coroutines.</summary>
		internal void Switched (bool on) {
			foreach (var b in components.OfType<Behaviour> ().ToList ()) {
				if (!on)
					Engine.coroutines.RemoveAll (c => c.owner == b);
				if (b.enabled)
					Engine.Call (b, on ? "OnEnable" : "OnDisable");
			}
			foreach (var child in transform.children.Where (c => c.activeSelf).ToList ())
				child.Switched (on);
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		/// <summary>
		/// No Awake is ever called in this stub, unlike Unity, which calls Awake before OnEnable
		/// when a component is added.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add (c);
			if (!Engine.building && c is Behaviour && activeInHierarchy)
				Engine.Call (c, "OnEnable");
			return c;
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component {
		/// <summary>
		/// position is a plain field that does not move with the parent, unlike Unity's world
		/// position.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<GameObject> children = new List<GameObject> ();

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (gameObject);
				parentTransform = value;
				value?.children.Add (gameObject);
			}
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		public void Rotate (float x, float y, float z) { rotation = rotation * Quaternion.Euler (x, y, z); }

		/// <summary>Turns the forward axis toward the target, keeping up toward world up.</summary>
		public void LookAt (Transform target) {
			float dx = target.position.x - position.x, dy = target.position.y - position.y, dz = target.position.z - position.z;
			if (dx == 0 && dy == 0 && dz == 0)
				return;
			double pitch = -Math.Atan2 (dy, Math.Sqrt (dx * dx + dz * dz)), yaw = Math.Atan2 (dx, dz);
			rotation = Quaternion.Euler ((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0);
		}
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (gameObject != null && gameObject.activeInHierarchy && !Engine.building)
					Engine.Call (this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
		internal double due;

		/// <summary>Runs to the next yield; a WaitForSeconds holds it for that much scaled time, anything else for a frame.</summary>
		internal void Step () {
			bool more;
			try {
				more = routine.MoveNext ();
			} catch (Exception e) {
				Console.WriteLine ("exception in " + owner.GetType ().Name + " coroutine: " + e);
				more = false;
			}
			frame = Engine.frameCount;
			due = Engine.time + (more && routine.Current is WaitForSeconds w ? w.seconds : 0);
			if (!more)
				Engine.coroutines.Remove (this);
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine) {
			var c = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add (c);
			c.Step ();
			return c;
		}

		public void StopCoroutine (Coroutine routine) { Engine.coroutines.Remove (routine); }

		public void Invoke (string method, float time) { Engine.Invoke (this, method, time); }

		public void CancelInvoke () { Engine.CancelInvoke (this); }

		/// <summary>
		/// This adds a "print: " prefix, which Unity's print does not.
		/// </summary>
		public static void print (object message) { Console.WriteLine ("print: " + message); }
	}

	public class Material {
		public string name;
		public override string ToString () { return name; }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material sharedMaterial;
	}

	public class AudioSource : Behaviour {
	}
}

namespace UnityEngine.UI {
	public class Button : Behaviour {
		public bool interactable = true;
	}

	public class Text : Behaviour {
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (int sceneBuildIndex) { Engine.LoadScene (sceneBuildIndex); }
	}
}
