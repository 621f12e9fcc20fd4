// Stand-in for the Unity 4 engine (UnityEngine), which is not here and is not rebuilt: it lets the
// game's scripts run in a console. Only the members that src/, the example and the tests call.
// Engine is the host's side: the scene's objects, the frame loop, timers in scaled time and scene
// loading. Each effect that a player would see or hear prints one line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static Action<int> buildScene;
		public static bool quit;
		internal static int level, pendingLevel = -1;
		static float clock;
		static List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();
		static List<GameObject> doomed = new List<GameObject>();

		/// <summary>Calls Start once on every active, enabled behaviour that has not started yet.</summary>
		public static void StartAll() {
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started) { b.started = true; Call(b, "Start", null); }
		}

		/// <summary>One frame: Start where due, Update, timers, then the destroys and the load asked for.</summary>
		public static void Frame() {
			StartAll();
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update", null);
			clock += Time.deltaTime;
			foreach (var due in timers.Where(t => t.Key <= clock).ToList()) { timers.Remove(due); due.Value(); }
			Flush();
		}

		public static void Flush() {
			foreach (GameObject g in doomed) g.Remove();
			doomed.Clear();
			if (pendingLevel < 0) return;
			level = pendingLevel;
			pendingLevel = -1;
			objects.Clear();
			timers.Clear();
			buildScene(level);
			Console.WriteLine("scene " + level + " loaded");
			Frame();
		}

		/// <summary>Takes an object and its children out of the scene, as a prefab is.</summary>
		public static GameObject Prefab(GameObject g) {
			objects.Remove(g);
			foreach (Transform c in g.transform.children) Prefab(c.gameObject);
			return g;
		}

		internal static void After(float seconds, Action act) {
			timers.Add(new KeyValuePair<float, Action>(clock + seconds, act));
		}

		internal static void Doom(GameObject g) { doomed.Add(g); }

		static List<MonoBehaviour> Behaviours() {
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
				.Where(b => b.enabled).ToList();
		}

		/// <summary>Calls a method by name, private ones too, as the engine's messages do.</summary>
		internal static void Call(Component c, string method, object arg) {
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
		}
	}

	public class Object {
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Any Object other than a GameObject throws InvalidCastException in this stub, unlike
			// Unity, which copies a component's whole object and returns the copied component.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj, float t = 0) {
			// Only a GameObject can be destroyed here; a component throws InvalidCastException,
			// unlike Unity, which removes just that component.
			GameObject g = (GameObject)obj;
			if (t > 0) Engine.After(t, () => Engine.Doom(g));
			else Engine.Doom(g);
		}

		public override string ToString() { return name; }
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		internal bool activeSelf = true;
		internal bool destroyed;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>
		/// A method name that no behaviour has is silently ignored in this stub, unlike Unity,
		/// whose default options log an error that the message has no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) Engine.Call(b, methodName, value);
		}

		internal GameObject Copy(Transform parent) {
			GameObject g = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			g.transform.parent = parent;
			g.transform.localPosition = transform.localPosition;
			g.transform.localRotation = transform.localRotation;
			foreach (Component c in components.Where(c => !(c is Transform))) g.components.Add(c.Clone(g));
			foreach (Transform child in transform.children) child.gameObject.Copy(g.transform);
			return g;
		}

		internal void Remove() {
			destroyed = true;
			Engine.objects.Remove(this);
			if (transform.parent != null) transform.parent.children.Remove(transform);
			foreach (Transform c in transform.children.ToList()) c.gameObject.Remove();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component Clone(GameObject owner) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			if (c is MonoBehaviour) ((MonoBehaviour)c).started = false;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				// The local position and rotation are kept, so the world position moves with the
				// new parent, unlike Unity, where setting parent keeps the world position and
				// changes the local one.
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}
		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		/// <summary>Turns the object, and with it its children, by angle degrees about axis through point.</summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Distance(Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
		internal static Vector3 Cross(Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
		public override string ToString() { return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")"; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis) {
			double half = angle * Math.PI / 360;
			float s = (float)Math.Sin(half) / Vector3.Distance(axis, new Vector3());
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}
		/// <summary>Turns about z, then x, then y, as the engine does.</summary>
		public static Quaternion Euler(float x, float y, float z) {
			return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
		}
		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public class Collision {
		public GameObject gameObject;
		public Transform transform;
		public ContactPoint[] contacts;
	}

	public struct ContactPoint {
		public Vector3 point;
	}

	/// <summary>A clip's length in scaled seconds, and the function called on its object when it ends.</summary>
	public class AnimationClip : Object {
		public float length;
		public string endEvent;
	}

	public class Animation : Behaviour {
		Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		int plays;

		public void AddClip(AnimationClip clip, string newName) { clips[newName] = clip; }

		/// <summary>Plays a clip from its start; a clip played again before its end sends its end event once.</summary>
		public bool Play(string animation) {
			AnimationClip clip;
			if (animation == null || !clips.TryGetValue(animation, out clip)) {
				Console.WriteLine("no clip " + animation + " on " + name);
				return false;
			}
			Console.WriteLine("clip " + animation + " played on " + name);
			int play = ++plays;
			if (clip.endEvent != null)
				Engine.After(clip.length, () => { if (play == plays && !gameObject.destroyed) gameObject.SendMessage(clip.endEvent); });
			return true;
		}
	}

	public class Rigidbody : Component {
		public Vector3 force;
		/// <summary>
		/// The force is only summed and never moves the body in this stub, unlike Unity, where the
		/// physics step accelerates the Rigidbody by it.
		/// </summary>
		public void AddForce(Vector3 force) { this.force = this.force + force; }
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("sound " + clip + " at volume " + AudioListener.volume);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class GUIText : Behaviour {
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return (int)Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0) { return (float)Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return (string)Get(key, defaultValue); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }

		static object Get(string key, object defaultValue) {
			object v;
			return values.TryGetValue(key, out v) ? v : defaultValue;
		}
	}

	public static class Application {
		public static int loadedLevel { get { return Engine.level; } }

		/// <summary>Clears the scene and builds scene index at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		public static void Quit() {
			Console.WriteLine("quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url) { Console.WriteLine("URL opened: " + url); }
	}

	public static class Screen {
		/// <summary>
		/// A fixed 1280 by 720 here, unlike Unity, where Screen.width and height report the actual
		/// window size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public class Camera : Behaviour {
		public static Camera main {
			get { return Engine.objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public Vector3 ScreenToViewportPoint(Vector3 position) {
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}
	}

	/// <summary>The mouse, as the host sets it: mouseDown for the frame of the press, mouseHeld while it is held.</summary>
	public static class Input {
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseHeld;
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// Every frame lasts a fixed 0.02 seconds times timeScale in this stub, unlike Unity, where
		/// deltaTime is the measured time of the last frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Random {
		static System.Random generator = new System.Random();
		/// <summary>An integer from min up to, but not including, max.</summary>
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}
}
