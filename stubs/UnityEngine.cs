// Stand-in for the Unity engine (UnityEngine): only the members that the game's scripts and the example call.
// The scene is a list of root objects; a frame calls Start, then Update, then resumes coroutines on scaled time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		internal virtual void Remove () { destroyed = true; }

		/// <summary>
		/// A zero delay removes the object at once here, whereas Unity destroys it only after the
		/// current Update loop.
		/// </summary>
		public static void Destroy (Object o, float t = 0) {
			if (t > 0) Engine.later.Add ((Time.time + t, o));
			else o.Remove ();
		}

		public static T Instantiate<T> (T original) where T : Object {
			// Only GameObjects are copied here, and any other original throws; Unity also clones
			// components.
			GameObject copy = (original as GameObject).Copy ();
			copy.name += "(Clone)";
			Engine.roots.Add (copy);
			return copy as T;
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			T copy = Instantiate (original);
			(copy as GameObject).transform.position = position;
			(copy as GameObject).transform.rotation = rotation;
			return copy;
		}

		public static Object FindObjectOfType (Type type) {
			return Engine.Active ().Select (g => g.GetComponent (type)).FirstOrDefault (c => c);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name, params Type[] types) {
			this.name = name;
			transform = (Transform) AddComponent (typeof (Transform));
			foreach (Type t in types) AddComponent (t);
		}

		public bool activeSelf { get { return active; } }
		/// <summary>
		/// Only the flag changes here; OnEnable and OnDisable, which Unity calls, never run.
		/// </summary>
		public void SetActive (bool value) { active = value; }

		public Component AddComponent (Type type) {
			// No Awake runs, here or in any frame, unlike Unity's AddComponent.
			Component c = (Component) Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public Component GetComponent (Type type) { return components.FirstOrDefault (type.IsInstanceOfType); }
		public Component GetComponent (string type) { return components.FirstOrDefault (c => c.GetType ().Name == type); }
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public static GameObject Find (string name) { return Engine.Active ().FirstOrDefault (g => g.name == name); }
		/// <summary>
		/// An undefined tag gives an empty array here, whereas Unity throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.Active ().Where (g => g.tag == tag).ToArray (); }

		// Physics messages (OnTriggerEnter, OnCollisionEnter), handed in by the host.
		public void SendMessage (string method, object value) {
			// This also reaches inactive objects, which Unity skips, and a missing receiver passes
			// silently where Unity logs an error.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ()) Engine.Call (b, method, value);
		}

		internal GameObject Copy () {
			GameObject copy = new GameObject (name) { tag = tag, active = active };
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			foreach (Component c in components.Skip (1)) {
				Component k = c.Copy ();
				k.gameObject = copy;
				copy.components.Add (k);
			}
			foreach (Transform child in transform.children) child.gameObject.Copy ().transform.SetParent (copy.transform, false);
			return copy;
		}

		internal override void Remove () {
			base.Remove ();
			foreach (Component c in components) c.destroyed = true;
			foreach (Transform child in transform.children.ToList ()) child.gameObject.Remove ();
			if (transform.parent) transform.parent.children.Remove (transform);
			else Engine.roots.Remove (this);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		public T GetComponentInChildren<T> () {
			T own = GetComponent<T> ();
			// Inactive children are searched too, unlike Unity's default.
			return own != null ? own : transform.children.Select (c => c.GetComponentInChildren<T> ()).FirstOrDefault (c => c != null);
		}

		internal virtual Component Copy () { return (Component) MemberwiseClone (); }

		internal override void Remove () {
			base.Remove ();
			gameObject.components.Remove (this);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) { Engine.Resume (this, routine); }

		internal override Component Copy () {
			MonoBehaviour copy = (MonoBehaviour) base.Copy ();
			copy.started = false;
			return copy;
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion rotation;
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Vector3 position {
			// Parent rotation and scale, which Unity applies, are ignored here.
			get { return parentTransform ? parentTransform.position + localPosition : localPosition; }
			set { localPosition = parentTransform ? value - parentTransform.position : value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Transform parent { get { return parentTransform; } set { SetParent (value); } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }

		/// <summary>
		/// A null parent throws here, though Unity accepts it.
		/// </summary>
		public void SetParent (Transform newParent, bool worldPositionStays = true) {
			Vector3 world = position;
			if (parentTransform) parentTransform.children.Remove (this);
			else Engine.roots.Remove (gameObject);
			parentTransform = newParent;
			newParent.children.Add (this);
			if (worldPositionStays) position = world;
		}

		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			float yaw = (float) (Math.Atan2 (d.x, d.z) * 180 / Math.PI + 360) % 360;
			float pitch = (float) (-Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * 180 / Math.PI);
			eulerAngles = new Vector3 (pitch, yaw, 0);
		}
	}

	public struct Vector3 {
		public static readonly Vector3 zero = new Vector3 (0, 0, 0);
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float) Math.Sqrt (x * x + y * y + z * z); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	// A rotation kept as its Euler angles: the scripts only copy rotations and read or set eulerAngles.
	public struct Quaternion {
		/// <summary>
		/// Angles come back as set, not folded into 0 to 360 as in Unity.
		/// </summary>
		public Vector3 eulerAngles;
		public static Quaternion Euler (Vector3 angles) { return new Quaternion { eulerAngles = angles }; }
	}

	public class Sprite : Object { }
	public class Canvas : Behaviour { }
	public class Renderer : Behaviour { }
	public class Collider : Behaviour { }
	public class SphereCollider : Collider { }

	/// <summary>
	/// No physics runs here, so velocity never moves the body.
	/// </summary>
	public class Rigidbody : Component {
		public bool isKinematic;
		public float drag;
		public Vector3 velocity;
	}

	public class Collision {
		public Vector3 relativeVelocity;
		public GameObject gameObject;
	}

	// Nothing is animated here: nothing reads what SetBool sets.
	public class Animator : Behaviour {
		public void SetBool (string name, bool value) { }
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
		public bool mute;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute { }

	public enum HorizontalWrapMode { Wrap, Overflow }

	public enum KeyCode { Escape }

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
		internal static float time;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Input {
		internal static HashSet<KeyCode> down = new HashSet<KeyCode> ();
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
	}

	public static class Random {
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Debug {
		/// <summary>
		/// Prints to standard output, which the tests read, whereas Unity writes to its console and
		/// log.
		/// </summary>
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Handheld {
		public static void Vibrate () { Debug.Log ("(the phone vibrates)"); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values are kept in memory only, never saved as Unity's are, so they outlive a scene load
		/// and carry over between tests.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();
		public static int GetInt (string key) { return prefs.GetValueOrDefault (key) as int? ?? 0; }
		public static float GetFloat (string key) { return prefs.GetValueOrDefault (key) as float? ?? 0; }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static void SetString (string key, string value) { prefs [key] = value; }
	}

	public static class Application {
		public static string loadedLevelName;

		// Unloads the scene's objects and builds the named scene, where the host has it.
		public static void LoadLevel (string name) {
			foreach (GameObject g in Engine.roots.ToList ()) g.Remove ();
			Engine.routines.Clear ();
			Engine.later.Clear ();
			loadedLevelName = name;
			if (Engine.Scenes.ContainsKey (name)) Engine.roots.Add (Engine.Scenes [name] ());
			else Debug.Log ("Scene " + name + " is not part of this project: the gameplay scene has ended");
		}

		public static void OpenURL (string url) { Debug.Log ("Open " + url); }
	}

	// The host's side of the engine: its scenes, its frames and the keys the player presses.
	public static class Engine {
		public static Dictionary<string, Func<GameObject>> Scenes = new Dictionary<string, Func<GameObject>> ();
		internal static List<GameObject> roots = new List<GameObject> ();
		internal static List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)> ();
		internal static List<(float at, Object target)> later = new List<(float, Object)> ();

		// The scene's active objects, parents before their children.
		internal static IEnumerable<GameObject> Active () { return roots.ToList ().SelectMany (Active); }

		static IEnumerable<GameObject> Active (GameObject g) {
			return g.activeSelf ? g.transform.children.ToList ().SelectMany (c => Active (c.gameObject)).Prepend (g) : new GameObject [0];
		}

		public static void Press (KeyCode key) { Input.down.Add (key); }

		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = Active ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
			foreach (MonoBehaviour b in behaviours.Where (b => !b.started)) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (MonoBehaviour b in behaviours) if (b) Call (b, "Update");
			foreach (var r in routines.ToList ()) {
				if (!r.owner) routines.Remove (r);
				else if (Due (r.at) && routines.Remove (r)) Resume (r.owner, r.routine);
			}
			foreach (var d in later.Where (d => Due (d.at)).ToList ()) {
				later.Remove (d);
				if (d.target) d.target.Remove ();
			}
			Input.down.Clear ();
		}

		// Due at a time, within a float sum's error of the fixed steps.
		static bool Due (float at) { return Time.time + 0.0001f >= at; }

		internal static void Resume (MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext ()) routines.Add ((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static void Call (MonoBehaviour b, string method, params object[] args) {
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && m.GetParameters ().Length == args.Length) m.Invoke (b, args);
		}
	}
}
