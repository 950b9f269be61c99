// Stand-in for Unity's engine (UnityEngine), not Unity: only the members that the game's scripts call,
// written from those calls. The host (host/) plays Unity's part: it loads the scenes, runs the frames and
// sets the input here; art is missing, so Resources.Load gives blank placeholders named after the path.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		// The objects of the loaded scene; the host fills it.
		public static readonly List<GameObject> scene = new List<GameObject> ();
		readonly List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = (Transform)AddComponent (typeof(Transform));
			scene.Add (this);
		}

		public static GameObject Find (string name)
		{
			return scene.Find (o => o.name == name);
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Component GetComponent (Type type)
		{
			return gameObject.GetComponent (type);
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public void Translate (float x, float y, float z)
		{
			position += new Vector3 (x, y, z);
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
		public Bounds bounds => new Bounds (transform.position, transform.localScale);
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Material
	{
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
		public int width = 200, height = 300;
	}

	public class Texture2D : Texture
	{
	}

	public class Font : Object
	{
	}

	public static class Resources
	{
		public static Object Load (string path, Type type)
		{
			Object asset = (Object)Activator.CreateInstance (type);
			asset.name = path.Substring (path.LastIndexOf ('/') + 1);
			return asset;
		}
	}

	public struct Vector2
	{
		public float x, y;
		public static Vector2 zero => new Vector2 (0, 0);

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		/// <summary>
		/// Any index other than 0 reads or sets y here, where Unity throws for an index outside 0
		/// and 1.
		/// </summary>
		public float this [int index] {
			get => index == 0 ? x : y;
			set {
				if (index == 0)
					x = value;
				else
					y = value;
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Bounds
	{
		public Vector3 min;

		public Bounds (Vector3 center, Vector3 size)
		{
			min = center - new Vector3 (size.x / 2, size.y / 2, size.z / 2);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Matrix4x4
	{
		public static Matrix4x4 Scale (Vector3 scale)
		{
			// Ignores the scale and returns a default matrix, unlike Unity, which builds a scaling
			// matrix.
			return new Matrix4x4 ();
		}
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public class Camera
	{
		public static Camera main = new Camera ();

		// Screen and world coordinates are the same here.
		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray { origin = position };
		}
	}

	public static class Mathf
	{
		public static float Abs (float f) => Math.Abs (f);
		public static float Floor (float f) => (float)Math.Floor (f);
		public static float Min (float a, float b) => Math.Min (a, b);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 1/30 s for every frame, where Unity measures the time each frame took.
		/// </summary>
		public static float deltaTime = 1 / 30f;
	}

	public static class Screen
	{
		public static int width = 480, height = 800;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel;
		public static string loadedLevelName;
		// Set by the game, read by the host after the frame.
		public static int levelToLoad = -1;
		public static readonly List<string> openedURLs = new List<string> ();
		public static bool quit;

		public static void LoadLevel (int index)
		{
			levelToLoad = index;
		}

		public static void OpenURL (string url)
		{
			openedURLs.Add (url);
		}

		public static void Quit ()
		{
			quit = true;
		}
	}

	// Kept in a plain file of key=value lines in the working directory.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Read ()
		{
			Dictionary<string, string> prefs = new Dictionary<string, string> ();
			if (File.Exists (file))
				foreach (string line in File.ReadAllLines (file))
					prefs [line.Substring (0, line.IndexOf ('='))] = line.Substring (line.IndexOf ('=') + 1);
			return prefs;
		}

		public static string GetString (string key)
		{
			return Read ().TryGetValue (key, out string value) ? value : "";
		}

		public static int GetInt (string key)
		{
			return int.TryParse (GetString (key), out int value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			Dictionary<string, string> prefs = Read ();
			prefs [key] = value.ToString ();
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> pref in prefs)
				lines.Add (pref.Key + "=" + pref.Value);
			File.WriteAllLines (file, lines);
		}
	}

	public enum KeyCode
	{
		Escape,
		KeypadEnter
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// The host sets the keys, the mouse and the touches of each frame.
	public static class Input
	{
		public static KeyCode? keyDown, keyUp;
		public static bool mouseButton;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];

		/// <summary>
		/// True only in the frame the host sets the key down, unlike Unity, where it stays true
		/// while the key is held.
		/// </summary>
		public static bool GetKey (KeyCode key) => keyDown == key;
		public static bool GetKeyDown (KeyCode key) => keyDown == key;
		public static bool GetKeyUp (KeyCode key) => keyUp == key;
		/// <summary>
		/// Only button 0 can be down here, where Unity reports each mouse button.
		/// </summary>
		public static bool GetMouseButton (int button) => button == 0 && mouseButton;
	}
}
