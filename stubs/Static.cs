// Stands in for the Unity engine: time, input, application, saved prefs, physics queries and the rest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		internal static double now, real;
		public static float timeScale = 1;
		public static float time => (float)now;
		public static float deltaTime => Engine.Step * timeScale;
		public static float realtimeSinceStartup => (float)real;
	}

	public enum KeyCode { Escape, Space }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>What the player gives: keys and touches for one frame, axes until changed.</summary>
	public static class Input {
		internal static readonly HashSet<string> keysDown = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly List<Touch> touches = new List<Touch>();

		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		/// <summary>
		/// An axis that was never set reads 0 here; Unity throws an ArgumentException for an axis
		/// not set up in its Input Manager.
		/// </summary>
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key.ToString().ToLowerInvariant());
		/// <summary>
		/// An unknown key name gives false here, where Unity throws an ArgumentException.
		/// </summary>
		public static bool GetKeyDown(string name) => keysDown.Contains(name.ToLowerInvariant());
	}

	public static class Application {
		public static int loadedLevel => Engine.sceneIndex;
		public static string loadedLevelName => Engine.sceneName;
		public static void LoadLevel(int index) => Engine.pendingScene = index;
		public static void LoadLevel(string name) => Engine.pendingScene = name;

		public static void Quit() {
			Engine.quit = true;
			Engine.Print("quit");
		}

		public static void OpenURL(string url) => Engine.Print("open " + url);
	}

	/// <summary>Whole numbers by key; Save writes them to a file that the next start reads again.</summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> prefs;
		static string file = Environment.GetEnvironmentVariable("PLAYERPREFS")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "maze-bombs", "playerprefs.txt");

		/// <summary>Setting the path reads that file afresh, as a new start would.</summary>
		public static string path {
			get => file;
			set {
				file = value;
				prefs = null;
			}
		}

		static Dictionary<string, int> Prefs => prefs ??= File.Exists(file)
			? File.ReadLines(file).Select(l => l.Split(' ')).ToDictionary(w => w[0], w => int.Parse(w[1]))
			: new Dictionary<string, int>();

		public static void SetInt(string key, int value) => Prefs[key] = value;
		public static int GetInt(string key) => Prefs.TryGetValue(key, out int v) ? v : 0;

		public static void Save() {
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllLines(file, Prefs.Select(p => p.Key + " " + p.Value));
		}
	}

	/// <summary>Plain box physics on the ground plane (x and z); heights are left out.</summary>
	public static class Physics {
		static readonly bool[,] ignoredLayers = new bool[32, 32];
		static readonly HashSet<long> ignoredPairs = new HashSet<long>();
		static HashSet<long> touching = new HashSet<long>();
		const float Skin = 0.001f;

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) {
			ignoredLayers[layer1, layer2] = ignore;
			ignoredLayers[layer2, layer1] = ignore;
		}

		public static void IgnoreCollision(Collider a, Collider b) {
			ignoredPairs.Add(Pair(a, b));
			ignoredPairs.Add(Pair(b, a));
		}

		static bool Ignored(Collider a, Collider b) => ignoredLayers[a.gameObject.layer, b.gameObject.layer] || ignoredPairs.Contains(Pair(a, b));
		static long Pair(Collider a, Collider b) => (long)a.id << 32 | (uint)b.id;

		static List<Collider> Colliders() {
			List<Collider> all = new List<Collider>();
			foreach (GameObject g in Engine.objects)
				if (!g.Gone && g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is Collider col) all.Add(col);
			return all;
		}

		static bool SameBody(Collider a, Collider b) => a.transform.Root == b.transform.Root;

		/// <summary>Half the box's size along x and z, turned with the object.</summary>
		static Vector3 Half(Collider c) {
			Vector3 s = c.transform.rotation * c.size;
			return new Vector3(Math.Abs(s.x) / 2, 0, Math.Abs(s.z) / 2);
		}

		static bool Overlap(Collider a, Vector3 offset, Collider b) {
			Vector3 pa = a.transform.position + offset, pb = b.transform.position, ha = Half(a), hb = Half(b);
			return Math.Abs(pa.x - pb.x) < ha.x + hb.x - Skin && Math.Abs(pa.z - pb.z) < ha.z + hb.z - Skin;
		}

		internal static Collider Blocker(CharacterController mover, Vector3 step) {
			foreach (Collider c in Colliders())
				if (!c.isTrigger && !SameBody(c, mover) && !Ignored(mover, c) && Overlap(mover, step, c) && !Overlap(mover, Vector3.zero, c))
					return c;
			return null;
		}

		/// <summary>Sends OnTriggerEnter to both objects when a trigger starts to touch another collider.</summary>
		internal static void Step() {
			List<Collider> all = Colliders();
			HashSet<long> now = new HashSet<long>();
			List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
			foreach (Collider t in all) {
				if (!t.isTrigger) continue;
				foreach (Collider c in all) {
					if (SameBody(c, t) || Ignored(t, c) || !Overlap(t, Vector3.zero, c)) continue;
					long pair = c.isTrigger && c.id < t.id ? Pair(c, t) : Pair(t, c);
					if (now.Add(pair) && !touching.Contains(pair)) entered.Add((t, c));
				}
			}
			touching = now;
			// Only OnTriggerEnter is sent; Unity also sends OnTriggerStay and OnTriggerExit.
			foreach ((Collider a, Collider b) in entered) {
				if (!a.Gone && !b.Gone) a.gameObject.SendMessage("OnTriggerEnter", b);
				if (!a.Gone && !b.Gone) b.gameObject.SendMessage("OnTriggerEnter", a);
			}
		}

		/// <summary>
		/// The mask ~0 searches every layer; Unity's default mask leaves out the Ignore Raycast
		/// layer.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) => Raycast(origin, direction, out _, distance, ~0);
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask) => Raycast(origin, direction, out _, distance, layerMask);

		/// <summary>The nearest solid box along the ray, leaving out boxes that hold its origin.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask) {
			// Only collider and distance are set; Unity also reports the hit point and normal.
			hitInfo = new RaycastHit { distance = float.MaxValue };
			Vector3 d = new Vector3(direction.x, 0, direction.z).normalized;
			foreach (Collider c in Colliders()) {
				// Triggers are always skipped; Unity's raycasts hit triggers by default unless
				// queriesHitTriggers is turned off.
				if (c.isTrigger || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				Vector3 p = c.transform.position, h = Half(c);
				if (Math.Abs(origin.x - p.x) < h.x && Math.Abs(origin.z - p.z) < h.z) continue;
				float near = 0, far = distance;
				if (!Slab(origin.x - p.x, d.x, h.x, ref near, ref far) || !Slab(origin.z - p.z, d.z, h.z, ref near, ref far)) continue;
				if (near < hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = near };
			}
			return hitInfo.collider != null;
		}

		static bool Slab(float from, float d, float half, ref float near, ref float far) {
			if (Math.Abs(d) < 1e-6f) return Math.Abs(from) < half;
			float t1 = (-half - from) / d, t2 = (half - from) / d;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius) => Colliders().Where(c => {
			Vector3 p = c.transform.position, h = Half(c);
			float dx = Math.Max(Math.Abs(position.x - p.x) - h.x, 0), dz = Math.Max(Math.Abs(position.z - p.z) - h.z, 0);
			return dx * dx + dz * dz <= radius * radius;
		}).ToArray();
	}

	public static class Debug {
		/// <summary>
		/// Draws nothing; in Unity the ray shows in the editor's Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 direction, Color color) { }
	}

	public static class Random {
		static System.Random generator = new System.Random();

		/// <summary>Seeding makes a run repeat.</summary>
		public static int seed { set => generator = new System.Random(value); }

		/// <summary>The maximum is left out.</summary>
		public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		/// <summary>
		/// The type is dropped; Unity adds the named component when the script is added to an
		/// object.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
