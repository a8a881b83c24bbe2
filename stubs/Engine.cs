// Stands in for the Unity engine: its player loop. Scenes are registered by index and name, as in
// the build settings; each frame runs Start, FixedUpdate with the triggers, Update, coroutines and
// OnGUI, then the destroys and scene loads that were asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(Object obj, double at)> timed = new List<(Object, double)>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
		internal static int sceneIndex = -1;
		internal static string sceneName = "";
		internal static object pendingScene;
		internal static bool quit;
		static bool unloading, building;
		static int frame;

		/// <summary>Game time that one frame takes, in seconds.</summary>
		public static float Step = 0.02f;
		/// <summary>Where prints, text changes, scene loads, opened addresses and the quit go.</summary>
		public static TextWriter Out = Console.Out;
		/// <summary>Exceptions thrown by scripts; the engine logs them and goes on, as Unity does.</summary>
		public static readonly List<string> Errors = new List<string>();

		public static bool Quitting => quit;

		/// <summary>The active objects of the loaded scene, in the order they were made.</summary>
		public static GameObject[] Shown() => objects.Where(g => !g.Gone && g.activeInHierarchy).ToArray();

		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		/// <summary>Takes a built object and its children out of the scene, to be instantiated later.</summary>
		public static void Prefab(GameObject root) {
			foreach (GameObject g in Tree(root)) {
				g.prefab = true;
				objects.Remove(g);
			}
		}

		/// <summary>The start loads its first scene.</summary>
		public static void Load(object scene) {
			quit = false;
			LoadNow(scene);
		}

		public static void Key(string name) => Input.keysDown.Add(name.ToLowerInvariant());
		public static void Axis(string name, float value) => Input.axes[name] = value;
		public static void Touch(Touch touch) => Input.touches.Add(touch);

		public static void Run(float seconds) {
			for (int n = (int)Math.Round(seconds / Step); n > 0 && !quit; n--) Frame();
		}

		/// <summary>One frame; what the player does this frame (a button's message) is sent before Update.</summary>
		public static void Frame(Action input = null) {
			frame++;
			Starts();
			// Here FixedUpdate and the physics step run exactly once per frame whenever timeScale
			// is above zero. Unity instead runs them as many times as its fixed timestep fits into
			// the elapsed time, sometimes zero.
			if (Time.timeScale > 0) {
				Each("FixedUpdate");
				Physics.Step();
			}
			Starts();
			input?.Invoke();
			// No LateUpdate is ever sent by this stub, unlike Unity, which calls LateUpdate after
			// each frame's Update.
			Each("Update");
			foreach (Routine r in routines.ToArray())
				if (r.owner.Gone || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (routines.Contains(r) && r.frame < frame && Time.now >= r.until - 1e-6 && !Advance(r)) routines.Remove(r);
			Each("OnGUI");
			foreach ((Object obj, double at) t in timed.ToArray())
				if (Time.now >= t.at - 1e-6) {
					timed.Remove(t);
					doomed.Add(t.obj);
				}
			while (doomed.Count > 0) {
				Object o = doomed[0];
				doomed.RemoveAt(0);
				DestroyNow(o);
			}
			if (pendingScene != null) LoadNow(pendingScene);
			Time.now += Step * Time.timeScale;
			Time.real += Step;
			Input.keysDown.Clear();
			Input.touches.Clear();
		}

		internal static void Print(string line) => Out.WriteLine(line);

		internal static bool Live(GameObject g) => !unloading && !building && !g.prefab && !g.Gone;

		internal static IEnumerable<GameObject> Tree(GameObject g) =>
			new[] { g }.Concat(g.transform.children.ToArray().SelectMany(c => Tree(c.gameObject)));

		static IEnumerable<MonoBehaviour> Behaviours(GameObject g) => g.components.OfType<MonoBehaviour>().ToArray();

		static void Starts() {
			foreach (GameObject g in objects.ToArray())
				foreach (MonoBehaviour m in Behaviours(g))
					if (m.awoken && !m.started && !m.Gone && g.activeInHierarchy) {
						m.started = true;
						Call(m, "Start", false, null);
					}
		}

		static void Each(string message) {
			foreach (GameObject g in objects.ToArray())
				foreach (MonoBehaviour m in Behaviours(g))
					if (m.started && !m.Gone && g.activeInHierarchy) Call(m, message, false, null);
		}

		internal static void Message(GameObject g, string message, bool withValue, object value) {
			foreach (MonoBehaviour m in Behaviours(g))
				if (!m.Gone) Call(m, message, withValue, value);
		}

		static void Call(MonoBehaviour m, string message, bool withValue, object value) {
			MethodInfo method = Method(m.GetType(), message, withValue);
			if (method == null) return;
			try {
				if (method.Invoke(m, withValue ? new[] { value } : null) is IEnumerator routine) StartCoroutine(m, routine);
			}
			catch (TargetInvocationException e) {
				Fail(m, message, e.InnerException);
			}
		}

		static void Fail(MonoBehaviour m, string message, Exception e) {
			string line = m.GetType().Name + "." + message + ": " + e.GetType().Name + ": " + e.Message;
			Errors.Add(line);
			Console.Error.WriteLine(line);
		}

		static MethodInfo Method(Type type, string name, bool withValue) {
			if (methods.TryGetValue((type, name, withValue), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length == (withValue ? 1 : 0));
			return methods[(type, name, withValue)] = found;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body) {
			Routine r = new Routine { owner = owner, body = body };
			if (Advance(r)) routines.Add(r);
			return new Coroutine();
		}

		/// <summary>A stopped coroutine never runs again.</summary>
		internal static void StopCoroutines(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

		/// <summary>Runs a coroutine to its next yield; WaitForSeconds counts scaled game time.</summary>
		static bool Advance(Routine r) {
			try {
				if (!r.body.MoveNext()) return false;
			}
			catch (Exception e) {
				Fail(r.owner, "coroutine", e);
				return false;
			}
			r.until = r.body.Current is WaitForSeconds w ? Time.now + w.seconds : 0;
			r.frame = frame;
			return true;
		}

		internal static void Wake(GameObject g) {
			if (building || unloading || g.prefab || g.Gone) return;
			foreach (GameObject x in Tree(g))
				if (x.activeInHierarchy)
					foreach (MonoBehaviour m in Behaviours(x))
						if (!m.awoken) {
							m.awoken = true;
							Call(m, "Awake", false, null);
						}
		}

		internal static void SetActive(GameObject g, bool value) {
			if (g.activeSelf == value) return;
			// Turning an object on here sends Awake only the first time and never sends OnEnable.
			// Unity sends OnEnable to each enabled script every time the object becomes active.
			if (value) {
				g.activeSelf = true;
				Wake(g);
				return;
			}
			List<GameObject> shown = Tree(g).Where(x => x.activeInHierarchy).ToList();
			g.activeSelf = false;
			if (!g.prefab)
				foreach (GameObject x in shown)
					foreach (MonoBehaviour m in Behaviours(x))
						if (m.awoken) Call(m, "OnDisable", false, null);
		}

		internal static void Destroy(Object obj, float t) {
			if (obj == null) return;
			if (t <= 0) doomed.Add(obj);
			else timed.Add((obj, Time.now + t));
		}

		/// <summary>OnDisable for what was active, then OnDestroy, then the objects are gone.</summary>
		static void DestroyNow(Object obj) {
			if (obj.Gone) return;
			if (obj is Component c) {
				if (c is MonoBehaviour m && m.awoken) {
					if (c.gameObject.activeInHierarchy) Call(m, "OnDisable", false, null);
					Call(m, "OnDestroy", false, null);
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject g = (GameObject)obj;
			List<GameObject> tree = Tree(g).ToList();
			foreach (GameObject x in tree.Where(x => x.activeInHierarchy))
				foreach (MonoBehaviour m in Behaviours(x))
					if (m.awoken) Call(m, "OnDisable", false, null);
			foreach (GameObject x in tree)
				foreach (MonoBehaviour m in Behaviours(x))
					if (m.awoken) Call(m, "OnDestroy", false, null);
			foreach (GameObject x in tree) {
				x.destroyed = true;
				objects.Remove(x);
			}
			g.transform.parent?.children.Remove(g.transform);
		}

		static void LoadNow(object scene) {
			pendingScene = null;
			int index = scene is int i ? i : scenes.FindIndex(s => s.name == (string)scene);
			if (index < 0 || index >= scenes.Count) {
				Print("no scene " + scene);
				return;
			}
			unloading = true;
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null) DestroyNow(g);
			objects.Clear();
			doomed.Clear();
			timed.Clear();
			routines.Clear();
			unloading = false;
			sceneIndex = index;
			sceneName = scenes[index].name;
			Print("scene " + index + ": " + sceneName);
			building = true;
			scenes[index].build();
			building = false;
			foreach (GameObject g in objects.ToArray()) Wake(g);
		}

		/// <summary>Copies a whole hierarchy with its components, pointing references inside it at the copies.</summary>
		internal static Object Clone(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object o in map.Values.ToArray())
				if (o is Component comp) Remap(comp, map);
			foreach (GameObject g in Tree(copy))
				if (unloading) g.destroyed = true;
				else objects.Add(g);
			Wake(copy);
			return map[original];
		}

		static GameObject CopyTree(GameObject g, Transform parent, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject(g.name, false) { tag = g.tag, layer = g.layer, activeSelf = g.activeSelf };
			map[g] = copy;
			foreach (Component comp in g.components) {
				Component cc = comp.Copy();
				cc.owner = copy;
				if (cc is MonoBehaviour m) m.awoken = m.started = false;
				if (cc is Transform t) copy.transform = t;
				copy.components.Add(cc);
				map[comp] = cc;
			}
			copy.transform.Attach(parent);
			foreach (Transform child in g.transform.children.ToArray()) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void Remap(Component comp, Dictionary<Object, Object> map) {
			for (Type t = comp.GetType(); t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue(comp);
					if (v is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(comp, mapped);
					else if (v is Object[] list) {
						Array own = (Array)list.Clone();
						for (int k = 0; k < list.Length; k++)
							if (list[k] is Object e && map.TryGetValue(e, out Object m)) own.SetValue(m, k);
						f.SetValue(comp, own);
					}
				}
		}
	}
}
