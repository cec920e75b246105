// Stand-in for Unity's engine (UnityEngine): time, input, screen, application, saved values, sound, camera and colliders.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Time {
		public static float time { get { return (float)Engine.time; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public enum KeyCode { Escape, RightArrow, LeftArrow }

	public enum TouchPhase { Began, Ended }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	// What the host presses, releases or touches counts in the next frame only.
	public static class Input {
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode> ();
		internal static readonly HashSet<KeyCode> up = new HashSet<KeyCode> ();
		internal static Touch[] current = new Touch[0];

		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return up.Contains (key); }
		public static int touchCount { get { return current.Length; } }
		public static Touch[] touches { get { return current; } }

		internal static void Clear () {
			down.Clear ();
			up.Clear ();
			current = new Touch[0];
		}
	}

	public static class Screen {
		/// <summary>
		/// The size is fixed at 1080 by 1920 here whatever the device, while Unity's Screen reports
		/// the real display in pixels.
		/// </summary>
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
		/// <summary>
		/// Setting this changes nothing here; in Unity it decides when the device's screen dims.
		/// </summary>
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Application {
		public static int targetFrameRate;

		/// <summary>
		/// Only prints the link here, while Unity's OpenURL opens it in the browser.
		/// </summary>
		public static void OpenURL (string url) { Debug.Log ("[url] " + url); }
		public static void Quit () { Engine.quit = true; }
		// The scene goes at the end of the frame and the one registered under this name is built.
		public static void LoadLevel (string name) { Engine.sceneToLoad = name; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogException (Exception exception) { Console.Error.WriteLine ("[error] " + exception); }
	}

	/// <summary>
	/// Saved values in a file, so they outlive the program: the PLAYERPREFS_FILE environment variable
	/// names it, else playerprefs.txt in the working folder. Each line holds a key and its value.
	/// </summary>
	public static class PlayerPrefs {
		static string Path { get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		static Dictionary<string, int> Load () {
			Dictionary<string, int> values = new Dictionary<string, int> ();
			if (!File.Exists (Path)) return values;
			foreach (string line in File.ReadAllLines (Path)) {
				int space = line.LastIndexOf (' ');
				if (space > 0) values[line.Substring (0, space)] = int.Parse (line.Substring (space + 1));
			}
			return values;
		}

		static void Save (Dictionary<string, int> values) {
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> v in values) lines.Add (v.Key + " " + v.Value);
			File.WriteAllLines (Path, lines);
		}

		public static int GetInt (string key) {
			int value;
			return Load ().TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			Dictionary<string, int> values = Load ();
			values[key] = value;
			Save (values);
		}

		public static void DeleteAll () { Save (new Dictionary<string, int> ()); }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) { }
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5f;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public void PlayOneShot (AudioClip clip) {
			if (enabled) Debug.Log ("[sound] " + clip.name);
		}
	}

	public class AudioListener : Behaviour { }

	// Nothing is drawn: art and materials are placeholders with names.
	public class Sprite : Object { }

	public class Material : Object {
		/// <summary>
		/// The colour is dropped here, while Unity's Material keeps it under the named shader
		/// property.
		/// </summary>
		public void SetColor (string name, Color color) { }
	}

	public class MeshRenderer : Component {
		public bool enabled = true;
		public Material material;
	}

	public class ParticleSystem : Component {
		/// <summary>
		/// Does nothing here, while Unity's Play starts the system emitting particles.
		/// </summary>
		public void Play () { }
	}

	public class Collider : Component {
		public bool enabled = true;

		// Spheres and boxes, scaled by localScale; boxes are not turned.
		internal static bool Overlap (Collider a, Collider b) {
			if (a is SphereCollider && b is SphereCollider) {
				return (a.transform.position - b.transform.position).magnitude < ((SphereCollider)a).Radius () + ((SphereCollider)b).Radius ();
			}
			if (a is BoxCollider && b is BoxCollider) {
				Vector3 d = a.transform.position - b.transform.position;
				Vector3 h = ((BoxCollider)a).Half () + ((BoxCollider)b).Half ();
				return Math.Abs (d.x) < h.x && Math.Abs (d.y) < h.y && Math.Abs (d.z) < h.z;
			}
			SphereCollider sphere = a is SphereCollider ? (SphereCollider)a : (SphereCollider)b;
			BoxCollider box = a is BoxCollider ? (BoxCollider)a : (BoxCollider)b;
			Vector3 c = sphere.transform.position;
			Vector3 bc = box.transform.position;
			Vector3 half = box.Half ();
			Vector3 closest = new Vector3 (Mathf.Clamp (c.x, bc.x - half.x, bc.x + half.x), Mathf.Clamp (c.y, bc.y - half.y, bc.y + half.y), Mathf.Clamp (c.z, bc.z - half.z, bc.z + half.z));
			return (c - closest).magnitude < sphere.Radius ();
		}
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;

		internal float Radius () {
			Vector3 s = transform.localScale;
			return radius * Math.Max (Math.Abs (s.x), Math.Max (Math.Abs (s.y), Math.Abs (s.z)));
		}
	}

	public class BoxCollider : Collider {
		public Vector3 size = Vector3.one;

		internal Vector3 Half () {
			Vector3 s = transform.localScale;
			return new Vector3 (Math.Abs (size.x * s.x), Math.Abs (size.y * s.y), Math.Abs (size.z * s.z)) / 2f;
		}
	}
}
