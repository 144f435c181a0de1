// Stand-in for Unity's UnityEngine API: a plain engine with only what the game's scripts call, and a Host
// that lets a program (example/) build scenes, give input and run frames. It draws nothing and has no real physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static string[] levels;
		public static Action<string> build;
		public static bool quit;
		public static string press;
		public static List<string> drawn = new List<string>();
		internal static int pending = -1;

		public static void Load(int level)
		{
			objects.RemoveAll(o => !o.kept);
			Application.loadedLevel = level;
			build(levels[level]);
		}

		public static void Frame()
		{
			foreach (MonoBehaviour b in Enabled())
				if (!b.started) { b.started = true; b.Call("Start", null); }
			foreach (MonoBehaviour b in Enabled())
				if (b.started) b.Call("Update", null);
			foreach (MonoBehaviour b in Behaviours())
				foreach (IEnumerator r in b.routines.ToList())
					if (!(r.Current is WaitForSeconds w && (w.seconds -= Time.deltaTime) > 0) && !r.MoveNext()) b.routines.Remove(r);
			foreach (GameObject o in Active())
				if (o.rigidbody != null && !o.rigidbody.isKinematic) o.transform.position += o.rigidbody.velocity * Time.deltaTime;
			foreach (MonoBehaviour b in Enabled()) b.Call("LateUpdate", null);
			drawn.Clear();
			foreach (MonoBehaviour b in Enabled()) b.Call("OnGUI", null);
			press = null;
			Input.touches.Clear();
			Input.held.Clear();
			Input.released.Clear();
			if (pending >= 0) { int level = pending; pending = -1; Load(level); }
		}

		public static List<GameObject> Active() { return objects.Where(o => o.activeSelf).ToList(); }

		static List<MonoBehaviour> Behaviours() { return Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList(); }

		// A disabled behaviour gets no Start, Update, LateUpdate or OnGUI; its coroutines still run.
		static IEnumerable<MonoBehaviour> Enabled() { return Behaviours().Where(b => b.enabled); }

		internal static bool Drawn(string caption)
		{
			drawn.Add(caption);
			if (caption != press) return false;
			press = null;
			return true;
		}
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// Removes a GameObject from the scene at once, and a component passed here removes
		/// nothing; Unity defers destruction to the end of the frame and can also destroy a single
		/// component.
		/// </summary>
		public static void Destroy(Object obj) { Host.objects.Remove(obj as GameObject); }

		/// <summary>
		/// Takes the object as a Component, so passing a GameObject throws here, while Unity
		/// accepts either; the whole object is kept across loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((Component)target).gameObject.kept = true; }
	}

	public class GameObject : Object
	{
		public string tag;
		public bool activeSelf = true;
		public List<Component> components = new List<Component>();
		public Transform transform;
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			c.Call("Awake", null);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public void SendMessage(string message, object value = null)
		{
			// A component without the method is skipped silently, even when no component has it;
			// Unity's SendMessage by default logs an error when nothing receives the message.
			foreach (Component c in components.ToList()) c.Call(message, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		// A message method may be private and may take the argument or nothing.
		internal void Call(string message, object value)
		{
			MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public bool enabled = true;
		internal List<IEnumerator> routines = new List<IEnumerator>();

		public static void print(object message) { Console.WriteLine(message); }

		public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }
	}

	public class Transform : Component
	{
		public Vector3 position, eulerAngles;

		public void Translate(float x, float y, float z) { position += new Vector3(x, y, z); }
	}

	public class Camera : Component
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;

		public static Camera main { get { return Host.Active().FirstOrDefault(o => o.tag == "MainCamera")?.GetComponent<Camera>(); } }

		float scale { get { return Screen.height / 2f / orthographicSize; } }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(Screen.width / 2f + (p.x - c.x) * scale, Screen.height / 2f + (p.y - c.y) * scale, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) / scale, c.y + (p.y - Screen.height / 2f) / scale, c.z + p.z);
		}

		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), new Vector3(0, 0, 1)); }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;

		/// <summary>
		/// Adds force times deltaTime to velocity, as for a mass of 1; no gravity is ever applied,
		/// unlike a Unity body with gravity on.
		/// </summary>
		public void AddForce(Vector3 force) { velocity += force * Time.deltaTime; }
	}

	/// <summary>
	/// Derives from Rigidbody here, so GetComponent&lt;Rigidbody&gt;() and Host.Frame's movement
	/// also cover 2D bodies; in Unity the two types are unrelated.
	/// </summary>
	public class Rigidbody2D : Rigidbody { }

	public class Collider : Component { }

	public class Collider2D : Component { }

	public class Collision2D { }

	public class Animator : Component
	{
		public Dictionary<string, int> values = new Dictionary<string, int>();

		public void SetInteger(string name, int value) { values[name] = value; }
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Console.WriteLine("PlayClipAtPoint " + clip.name + " " + position); }
	}

	public class AudioClip : Object { }

	public class AnimationClip : Object { }

	public class Texture2D : Object { }

	public class GUIStyle { }

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class ExecuteInEditMode : Attribute { }

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public record struct Vector2(float x, float y)
	{
		public static Vector2 zero { get { return new Vector2(); } }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public record struct Rect(float x, float y, float width, float height);

	public record struct Ray(Vector3 origin, Vector3 direction)
	{
		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public record struct Color(float r, float g, float b, float a)
	{
		public static Color black { get { return new Color(0, 0, 0, 1); } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics2D
	{
		// The first active collider, a 1 x 1 box around its object, that holds the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return new RaycastHit2D { collider = Host.Active().Select(o => o.GetComponent<Collider2D>()).FirstOrDefault(c => c != null
				&& Math.Abs(c.transform.position.x - origin.x) <= 0.5f && Math.Abs(c.transform.position.y - origin.y) <= 0.5f) };
		}
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	public static class Input
	{
		public static HashSet<string> held = new HashSet<string>(), released = new HashSet<string>();
		public static List<Touch> touches = new List<Touch>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index) { return touches[index]; }

		public static bool GetKey(string name) { return held.Contains(name); }

		public static bool GetKey(KeyCode key) { return held.Contains(key.ToString().ToLowerInvariant()); }

		public static bool GetKeyUp(string name) { return released.Contains(name); }

		public static float GetAxis(string axisName) { return axes.GetValueOrDefault(axisName); }
	}

	public static class Screen
	{
		public const int width = 800, height = 600;
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// Fixed at 0.02 s scaled by timeScale, where Unity measures the real time since the last
		/// frame; timeScale 0 freezes all movement here.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static float value { get { return (float)random.NextDouble(); } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(int index) { Console.WriteLine("LoadLevel " + index); Host.pending = index; }

		public static void LoadLevel(string name) { Console.WriteLine("LoadLevel " + name); Host.pending = Array.IndexOf(Host.levels, name); }

		public static void Quit() { Console.WriteLine("Quit"); Host.quit = true; }

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory only and lost when the process ends, where Unity writes preferences to
		/// disk.
		/// </summary>
		public static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) { return ints.GetValueOrDefault(key, defaultValue); }

		public static void SetInt(string key, int value) { ints[key] = value; }

		public static void DeleteAll() { ints.Clear(); }
	}

	public static class GUI
	{
		public static Color color;

		public static void Label(Rect position, string text, GUIStyle style) { Host.drawn.Add(text); }

		public static bool Button(Rect position, Texture2D image) { return Host.Drawn(image.name); }
	}

	public static class GUILayout
	{
		public static void Label(string text) { Host.drawn.Add(text); }

		public static bool Button(string text) { return Host.Drawn(text); }

		public static void BeginHorizontal() { }

		public static void EndHorizontal() { }
	}
}
