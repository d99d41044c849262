// Stand-in for the Unity engine (not the engine itself): the host's frame loop, scene loading and
// prefab copies, plus Time, Application, Debug and PlayerPrefs. The start registers the scenes,
// loads the first and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static float step = 0.02f;
		public static string sceneName { get; private set; }
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
		internal static string pendingScene;
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		// The live scene objects, the first made first.
		public static IReadOnlyList<GameObject> sceneObjects {
			get { return objects; }
		}
		public static void AddScene(string name, Action build) {
			scenes[name] = build;
		}
		// A prefab is kept outside the scene: it is neither found nor updated, only copied.
		public static GameObject Prefab(string name) {
			return new GameObject(name, false);
		}
		// Every scene object goes; static fields stay.
		public static void LoadScene(string name) {
			foreach (GameObject go in objects.ToArray()) { Kill(go); }
			destroys.Clear();
			routines.Clear();
			touching.Clear();
			pendingScene = null;
			sceneName = name;
			Console.WriteLine("scene: " + name);
			scenes[name]();
		}
		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds / step); i > 0; i--) { Frame(); }
		}
		public static void Frame() {
			Time.deltaTime = step;
			Time.time += step;
			GameObject[] live = objects.ToArray();
			foreach (MonoBehaviour mb in live.SelectMany(Scripts).Where(mb => !mb.started).ToArray()) {
				mb.started = true;
				mb.Call("Start");
			}
			foreach (MonoBehaviour mb in live.SelectMany(Scripts).Where(mb => mb.started).ToArray()) { mb.Call("Update"); }
			Triggers();
			Gravity();
			foreach (Animator a in All<Animator>()) { a.Tick(); }
			foreach (var (owner, routine) in routines.ToArray()) {
				routines.Remove((owner, routine));
				if (owner && routine.MoveNext()) { routines.Add((owner, routine)); }
			}
			foreach (var d in destroys.Where(d => d.time <= Time.time).ToArray()) {
				destroys.Remove(d);
				Kill(d.obj);
			}
			Input.EndFrame();
			if (pendingScene != null) { LoadScene(pendingScene); }
		}

		static IEnumerable<MonoBehaviour> Scripts(GameObject go) {
			return go.components.OfType<MonoBehaviour>();
		}
		internal static T[] All<T>() {
			return objects.SelectMany(go => go.components.OfType<T>()).ToArray();
		}
		// Calls the method on each script of the object, as Unity's messages do.
		internal static void Send(GameObject go, string method, params object[] args) {
			foreach (MonoBehaviour mb in Scripts(go).ToArray()) { mb.Call(method, args); }
		}
		static void Kill(Object obj) {
			if (obj.destroyed) { return; }
			obj.destroyed = true;
			if (obj is GameObject go) {
				objects.Remove(go);
				go.components.ForEach(c => c.destroyed = true);
				go.transform.destroyed = true;
				foreach (Transform child in go.transform.children) { Kill(child.gameObject); }
			}
		}

		// OnTriggerEnter2D goes to both objects when two boxes begin to overlap.
		static void Triggers() {
			BoxCollider2D[] boxes = All<BoxCollider2D>();
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Length; i++) {
				for (int j = i + 1; j < boxes.Length; j++) {
					var pair = (boxes[i], boxes[j]);
					if (!boxes[i].Overlaps(boxes[j], boxes[i].transform.position)) { continue; }
					now.Add(pair);
					if (touching.Contains(pair)) { continue; }
					Send(boxes[i].gameObject, "OnTriggerEnter2D", boxes[j]);
					Send(boxes[j].gameObject, "OnTriggerEnter2D", boxes[i]);
				}
			}
			touching = now;
		}
		// A body with a solid box stops on the solid box of an object that has no Rigidbody2D.
		static void Gravity() {
			BoxCollider2D[] ground = All<BoxCollider2D>().Where(b => !b.isTrigger && !b.GetComponent<Rigidbody2D>()).ToArray();
			foreach (Rigidbody2D body in All<Rigidbody2D>()) {
				body.velocity.y -= 9.81f * body.gravityScale * step;
				Vector3 p = body.transform.position;
				p.y += body.velocity.y * step;
				BoxCollider2D box = body.GetComponent<BoxCollider2D>();
				if (box && !box.isTrigger && ground.Any(g => box.Overlaps(g, p))) {
					body.velocity = new Vector2(0f, 0f);
				} else {
					body.transform.position = p;
				}
			}
		}

		// Copies the prefab with its children, components and their field values, points
		// references inside the copy at the copy's parts, and places it in the scene at once.
		internal static GameObject Copy(GameObject original, Vector3 position) {
			var map = new Dictionary<Object, Object>();
			GameObject root = Clone(original, null, map);
			root.transform.position = position;
			root.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform))) {
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (f.GetValue(c) is Object v && map.TryGetValue(v, out Object w)) { f.SetValue(c, w); }
					}
				}
			}
			foreach (MonoBehaviour mb in map.Values.OfType<MonoBehaviour>().ToArray()) { mb.Call("Awake"); }
			return root;
		}
		static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map) {
			var go = new GameObject(original.name) { tag = original.tag, layer = original.layer };
			go.transform.parent = parent;
			go.transform.localPosition = original.transform.localPosition;
			map[original] = go;
			map[original.transform] = go.transform;
			foreach (Component c in original.components) {
				Component copy = c.Copy();
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in original.transform.children) { Clone(child.gameObject, go.transform, map); }
			return go;
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Application {
		// Carried out at the end of the frame.
		public static void LoadLevel(string name) {
			Engine.pendingScene = name;
		}
		// No store app here: the address is printed.
		public static void OpenURL(string url) {
			Console.WriteLine("open: " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	// Kept in a plain text file in the working folder, so values last from one run to the next.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
				}
				return values;
			}
		}
		public static int GetInt(string key) {
			return Values.TryGetValue(key, out int v) ? v : 0;
		}
		public static void SetInt(string key, int value) {
			Values[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
		public static void DeleteAll() {
			Values.Clear();
			File.Delete(file);
		}
	}
}
