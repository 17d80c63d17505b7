// Stand-in for the Unity engine, which can't run here: only the members the game's scripts call, plus the
// few the example host needs to drive them (scene list, frame clock, input, GUI record, level to load).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum TouchPhase { Began, Ended }
	public enum TextAnchor { UpperLeft, MiddleCenter }

	public class Object {
		public string name;

		/// <summary>
		/// This only tests for null; Unity's conversion also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object obj) {
			return !ReferenceEquals(obj, null);
		}
	}

	public class GameObject : Object {
		//this is the loaded scene, in the order its objects were made
		public static readonly List<GameObject> objects = new List<GameObject>();
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public string tag = "Untagged";
		public bool activeSelf = true;

		public GameObject(string name) {
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) {
			return this.components.FirstOrDefault(type.IsInstanceOfType);
		}

		/// <summary>
		/// This only sets the flag. Unity also calls OnEnable or OnDisable and stops the object's
		/// coroutines on deactivation.
		/// </summary>
		public void SetActive(bool value) {
			this.activeSelf = value;
		}

		public static GameObject Find(string name) {
			return objects.FirstOrDefault(obj => obj.activeSelf && name == obj.name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return objects.Where(obj => obj.activeSelf && tag == obj.tag).ToArray();
		}

		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach(Component component in this.components.ToArray())
				received |= Call(component, methodName);
			if(!received && options == SendMessageOptions.RequireReceiver)
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		//this calls a script's method by name, as the engine calls Awake, Update or OnGUI
		public static bool Call(Component component, string methodName) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
			if(method == null)
				return false;
			try {
				method.Invoke(component, null);
			} catch(TargetInvocationException e) {
				throw e.InnerException;
			}
			return true;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return this.gameObject.transform; } }
		public GUITexture guiTexture { get { return (GUITexture)this.GetComponent(typeof(GUITexture)); } }

		public Component GetComponent(Type type) {
			return this.gameObject.GetComponent(type);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class WaitForSeconds {
		public readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Behaviour {
		//this holds each started coroutine with the time it resumes at
		public static readonly List<KeyValuePair<float, IEnumerator>> waiting = new List<KeyValuePair<float, IEnumerator>>();

		public void StartCoroutine_Auto(IEnumerator routine) {
			Step(routine);
		}

		public static void ResumeCoroutines() {
			foreach(KeyValuePair<float, IEnumerator> due in waiting.Where(entry => entry.Key <= Time.time).ToList()) {
				waiting.Remove(due);
				Step(due.Value);
			}
		}

		private static void Step(IEnumerator routine) {
			if(routine.MoveNext())
				waiting.Add(new KeyValuePair<float, IEnumerator>(Time.time + (routine.Current is WaitForSeconds ? ((WaitForSeconds)routine.Current).seconds : 0), routine));
		}
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public float volume = 1;

		/// <summary>
		/// Prints the clip name and plays nothing, where Unity plays the clip from a temporary
		/// source at the position.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			Console.WriteLine("clip played: " + clip.name);
		}
	}

	public class GUITexture : Behaviour {
		public Texture texture;
		//this is the texture's place in pixels, from its transform's position in screen fractions
		public Rect pixelInset;

		public Rect GetScreenRect() {
			return new Rect(this.transform.position.x * Screen.width + this.pixelInset.x, this.transform.position.y * Screen.height + this.pixelInset.y, this.pixelInset.width, this.pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) {
			Rect place = this.GetScreenRect();
			return screenPosition.x >= place.x && screenPosition.x < place.x + place.width && screenPosition.y >= place.y && screenPosition.y < place.y + place.height;
		}
	}

	public class GUIStyle {
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();
		public static Color color = Color.white;
		public static int depth;
		//this records what OnGUI drew this frame, and the button label the player pressed
		public static readonly List<string> drawn = new List<string>();
		public static string pressed;

		/// <summary>
		/// Nothing is drawn: each GUI call only adds a line to the record, with the current alpha.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) {
			drawn.Add("texture " + image.name + " alpha " + color.a.ToString("0.00"));
		}

		public static void Box(Rect position, string text) {
			drawn.Add("box \"" + text + "\"");
		}

		/// <summary>
		/// True only in the pass where the host has set this label as pressed, not from a real
		/// mouse click as in Unity.
		/// </summary>
		public static bool Button(Rect position, string text) {
			drawn.Add("button \"" + text + "\"");
			return text == pressed;
		}

		public static void Label(Rect position, string text) {
			drawn.Add("label \"" + text + "\" " + skin.label.alignment + " size " + skin.label.fontSize + " alpha " + color.a.ToString("0.00"));
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color {
		public static readonly Color white = new Color(1, 1, 1, 1);
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Screen {
		/// <summary>
		/// A fixed size, where Unity reports the real screen.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
		public static bool lockCursor;
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
	}

	public static class Mathf {
		public static float Clamp01(float value) {
			return Math.Max(0, Math.Min(1, value));
		}
	}

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) {
			return touches[index];
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 normalized {
			get {
				float length = (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z);
				return length > 1e-5f ? new Vector3(this.x / length, this.y / length, this.z / length) : zero;
			}
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}

		public override string ToString() {
			return "(" + this.x.ToString("0.00") + ", " + this.y.ToString("0.00") + ", " + this.z.ToString("0.00") + ")";
		}
	}

	public struct Quaternion {
		public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		//this is the rotation that turns the z axis to forward, keeping the y axis up
		public static Quaternion LookRotation(Vector3 forward) {
			Vector3 f = forward.normalized;
			if(f.x == 0 && f.y == 0 && f.z == 0)
				return identity;
			Vector3 r = new Vector3(f.z, 0, -f.x).normalized;
			if(r.x == 0 && r.z == 0)
				r = new Vector3(1, 0, 0);
			Vector3 u = new Vector3(f.y * r.z - f.z * r.y, f.z * r.x - f.x * r.z, f.x * r.y - f.y * r.x);
			float trace = r.x + u.y + f.z;
			if(trace > 0) {
				float s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if(r.x > u.y && r.x > f.z) {
				float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if(u.y > f.z) {
				float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float t = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			t = Mathf.Clamp01(t);
			float cos = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if(cos < 0) {
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				cos = -cos;
			}
			float wa = 1 - t, wb = t;
			if(cos < 0.9995f) {
				float angle = (float)Math.Acos(cos), sin = (float)Math.Sin(angle);
				wa = (float)Math.Sin(wa * angle) / sin;
				wb = (float)Math.Sin(wb * angle) / sin;
			}
			Quaternion q = new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
			float length = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
		}

		public override string ToString() {
			return "(" + this.x.ToString("0.00") + ", " + this.y.ToString("0.00") + ", " + this.z.ToString("0.00") + ", " + this.w.ToString("0.00") + ")";
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Held in memory only and sorted by key; Unity keeps prefs on disk between runs.
		/// </summary>
		public static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			return saved.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			saved[key] = value;
		}
	}

	public static class Application {
		//this is the level LoadLevel asked for, loaded by the host once the current command ends
		public static string levelToLoad;

		public static void LoadLevel(string name) {
			levelToLoad = name;
		}

		/// <summary>
		/// Prints the address instead of opening it.
		/// </summary>
		public static void OpenURL(string url) {
			Console.WriteLine("URL opened: " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}
