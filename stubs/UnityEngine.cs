// Stand-in for the Unity engine, not the engine: the UnityEngine members that the game's scripts
// in src/ call, written from those calls, plus the few a host needs to build a scene (the
// GameObject constructor, AddComponent, Transform.parent, BoxCollider, AudioSource.Play,
// Camera.WorldToScreenPoint, Input's setters). The frames themselves are played by Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Game scripts' UnityEngine calls run here against the frame loop in Engine.cs, with fixed
	/// values where Unity reads the device or the clock, and logged lines where Unity would play a
	/// sound or open a page.
	/// </summary>
	public class Object
	{
		public string name;

		public static void Destroy(Object obj, float t)
		{
			Engine.destroys.Add(new KeyValuePair<Object, float>(obj, Engine.time + t));
		}

		// Copies a GameObject with copies of its components and their fields into the scene,
		// and wakes its scripts at once.
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = source.transform.position;
			foreach (Component c in source.components)
				if (!(c is Transform))
					copy.Add(c.Copy());
			Engine.Wake(copy);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }

		internal Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		// A new object enters the current scene, as in Unity.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get; private set; }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Add(c);
			return c;
		}

		internal void Add(Component c)
		{
			c.gameObject = this;
			c.name = name;
			components.Add(c);
		}

		/// <summary>
		/// Only an exact name matches in this stub; Unity's Find also takes a path with slashes and
		/// skips inactive objects.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.scene)
				if (go.name == name)
					return go;
			return null;
		}
	}

	// A child keeps its offset from its parent, so it moves with it. There is no rotation or scale.
	public class Transform : Component
	{
		private Vector3 local;
		public Transform parent;

		public Vector3 position
		{
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}

		public void Translate(Vector3 translation) { position = position + translation; }
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		public static void print(object message) { Engine.Log("[print] " + message); }

		public void StartCoroutine(IEnumerator routine) { Engine.StartRoutine(this, routine); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Transform transform;
	}

	// An axis-aligned box of this size around the object's position.
	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public static class Physics
	{
		// The nearest box collider that the ray enters within maxDistance (slab test).
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject go in Engine.scene)
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null)
					continue;
				Vector3 c = go.transform.position;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] lo = { c.x - box.size.x / 2, c.y - box.size.y / 2, c.z - box.size.z / 2 };
				float[] hi = { c.x + box.size.x / 2, c.y + box.size.y / 2, c.z + box.size.z / 2 };
				// Because enter starts at 0, a ray that starts inside a box hits it at distance 0,
				// unlike Unity, which does not report a collider that contains the ray's origin.
				float enter = 0, exit = maxDistance;
				for (int i = 0; i < 3 && enter <= exit; i++)
				{
					if (d[i] == 0)
					{
						if (o[i] < lo[i] || o[i] > hi[i])
							exit = -1;
						continue;
					}
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit && enter < nearest)
				{
					nearest = enter;
					hitInfo.point = ray.origin + ray.direction * enter;
					hitInfo.transform = go.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public static class Debug
	{
		/// <summary>
		/// Draws nothing, unlike Unity, which shows the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
	}

	// One orthographic camera, 5 units from its centre to the top of the view, looking along +z.
	public class Camera : Component
	{
		private const float halfHeight = 5;

		public static Camera main
		{
			get
			{
				// Any object with a Camera counts here; Unity's main is the first enabled camera
				// tagged MainCamera.
				foreach (GameObject go in Engine.scene)
					if (go.GetComponent<Camera>() != null)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float halfWidth = halfHeight * Screen.width / Screen.height;
			return new Vector3(c.x + (2 * p.x - 1) * halfWidth, c.y + (2 * p.y - 1) * halfHeight, c.z + p.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, p.z));
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float halfWidth = halfHeight * Screen.width / Screen.height;
			return new Vector3(((p.x - c.x) / halfWidth + 1) / 2 * Screen.width, ((p.y - c.y) / halfHeight + 1) / 2 * Screen.height, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), new Vector3(0, 0, 1));
		}
	}

	public enum KeyCode { Escape, Menu }

	// Held for a frame: Down and Up only on the press and release frames. The host sets the state
	// before a frame; Engine.Frame clears the one-frame parts after it.
	public static class Input
	{
		public static Vector3 mousePosition;
		internal static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
		internal static readonly List<KeyCode> keys = new List<KeyCode>();

		public static bool GetMouseButton(int button) { return held[button]; }
		public static bool GetMouseButtonDown(int button) { return down[button]; }
		public static bool GetMouseButtonUp(int button) { return up[button]; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool anyKey { get { return keys.Count > 0 || Array.IndexOf(held, true) >= 0; } }

		public static void SetMouseButton(int button, bool pressed)
		{
			if (pressed != held[button])
				(pressed ? down : up)[button] = true;
			held[button] = pressed;
		}

		public static void PressKey(KeyCode key) { keys.Add(key); }
	}

	public static class Application
	{
		public static void LoadLevel(int index) { Engine.nextLevel = index; }

		public static AsyncOperation LoadLevelAsync(int index)
		{
			Engine.loading = new AsyncOperation { level = index, begun = Engine.time };
			return Engine.loading;
		}

		public static void Quit()
		{
			Engine.Log("[quit]");
			Engine.quit = true;
		}

		/// <summary>
		/// Only logs the address; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Engine.Log("[url] " + url); }
	}

	public class AsyncOperation
	{
		internal int level;
		internal float begun;
		public float progress { get; internal set; }
		public bool allowSceneActivation;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		private bool playing;

		/// <summary>
		/// volumeScale is ignored and nothing plays; only the clip's name is logged.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) { Engine.Log("[sound] " + clip.name); }

		public void Play()
		{
			playing = true;
			Engine.Log("[music] " + clip.name + " plays");
		}

		public void Stop()
		{
			if (playing)
				Engine.Log("[music] " + clip.name + " stops");
			playing = false;
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public override string ToString() { return string.Format("RGBA({0:F2}, {1:F2}, {2:F2}, {3:F2})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class GUIStyle { }

	// What OnGUI drew in the last frame, for a host to show. GUI rects have their origin top left.
	public static class GUI
	{
		public static readonly List<KeyValuePair<Rect, string>> drawn = new List<KeyValuePair<Rect, string>>();

		public static void Label(Rect position, string text) { drawn.Add(new KeyValuePair<Rect, string>(position, "label " + text)); }

		public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }

		public static void DrawTexture(Rect position, Texture image) { drawn.Add(new KeyValuePair<Rect, string>(position, "texture " + image.name)); }

		// True on the frame the left button is released inside the rect.
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			drawn.Add(new KeyValuePair<Rect, string>(position, "button " + image.name));
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.GetMouseButtonUp(0) && x >= position.x && x <= position.x + position.width && y >= position.y && y <= position.y + position.height;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 800 by 480 screen, where Unity reports the actual window size.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class Time
	{
		/// <summary>
		/// Always one fixed step of 0.02 s, where Unity gives the last frame's real duration.
		/// </summary>
		public static float deltaTime { get { return Engine.step; } }
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Random
	{
		private static readonly System.Random source = new System.Random();

		// The maximum is excluded.
		public static int Range(int min, int max) { return source.Next(min, max); }
	}
}
