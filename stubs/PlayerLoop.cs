// Stand-in for the Unity player (UnityEngine): builds scenes, runs their frames, and plays the part of
// the keyboard and of trigger overlaps; PlayerPrefs kept in a plain file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class PlayerLoop {
		/// <summary>
		/// Scene builders by name; a builder makes the scene's objects and wires their fields.
		/// </summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string scene;
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>
		/// The GUI labels drawn in the last frame.
		/// </summary>
		public static readonly List<string> labels = new List<string>();
		internal static string pending;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
		static readonly List<(GameObject a, GameObject b)> overlaps = new List<(GameObject, GameObject)>();
		static bool loading;

		/// <summary>
		/// One frame of the given length: a pending scene load, Start, trigger stays, Update, the due
		/// coroutines and Invokes, OnGUI, then the due destroys.
		/// </summary>
		public static void Frame(float length) {
			if (pending != null) Load();
			Time.deltaTime = length * Time.timeScale;
			Time.time += Time.deltaTime;
			var due = routines.ToList();
			for (List<Behaviour> fresh; (fresh = Live().Where(b => !b.started).ToList()).Count > 0;)
				foreach (var b in fresh.Where(b => b.isActiveAndEnabled)) {
					b.started = true;
					Call(b, "Start");
				}
			foreach (var (a, b) in overlaps.Where(o => o.a.activeInHierarchy && o.b.activeInHierarchy).ToList()) {
				Send(a, "OnTriggerStay", b);
				Send(b, "OnTriggerStay", a);
			}
			Each("Update");
			foreach (var r in due)
				if (!r.owner) routines.Remove(r);
				else if (!(r.routine.Current is WaitForSeconds w && Time.time < w.until) && !Step(r.routine)) routines.Remove(r);
			labels.Clear();
			Each("OnGUI");
			foreach (var d in destroys.Where(d => d.due <= Time.time).ToList()) {
				destroys.Remove(d);
				if (d.obj) Remove(d.obj);
			}
			keys.Clear();
		}

		/// <summary>
		/// The key is down in the next frame.
		/// </summary>
		public static void Press(KeyCode key) => keys.Add(key);

		/// <summary>
		/// Begins or ends an overlap of two objects' colliders; while it lasts both get OnTriggerStay
		/// every frame, and OnTriggerExit when it ends.
		/// </summary>
		public static void Overlap(GameObject a, GameObject b, bool on) {
			if (on) overlaps.Add((a, b));
			else if (overlaps.Remove((a, b))) {
				Send(a, "OnTriggerExit", b);
				Send(b, "OnTriggerExit", a);
			}
		}

		internal static IEnumerable<GameObject> Active() => objects.Where(g => g.activeInHierarchy);
		static IEnumerable<Behaviour> Live() => Active().SelectMany(g => g.components).OfType<Behaviour>().Where(b => b.enabled);

		/// <summary>
		/// Makes a change of active or enabled state, then calls OnDisable and OnEnable on the
		/// behaviours it switched; while a scene is built, the calls wait until it is done.
		/// </summary>
		internal static void Toggle(Action change) {
			if (loading) {
				change();
				return;
			}
			var before = Live().ToList();
			change();
			var after = Live().ToList();
			foreach (var b in before.Except(after)) Call(b, "OnDisable");
			foreach (var b in after.Except(before)) Call(b, "OnEnable");
		}

		internal static void Run(MonoBehaviour owner, IEnumerator routine) {
			if (Step(routine)) routines.Add((owner, routine));
		}

		static bool Step(IEnumerator routine) {
			if (!Safe(routine.MoveNext)) return false;
			if (routine.Current is WaitForSeconds w) w.until = Time.time + w.seconds;
			return true;
		}

		/// <summary>
		/// Calls a script's message by name, if it has it; what the script throws is logged.
		/// </summary>
		internal static void Call(Behaviour b, string method, params object[] args) {
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) Safe(() => { m.Invoke(b, args); return true; });
		}

		static bool Safe(Func<bool> call) {
			try {
				return call();
			} catch (Exception e) {
				Debug.Log(e.GetBaseException());
				return false;
			}
		}

		static void Each(string method) {
			foreach (var b in Live().ToList())
				if (b.isActiveAndEnabled) Call(b, method);
		}

		static void Send(GameObject to, string message, GameObject other) {
			foreach (var b in to.GetComponents<Behaviour>()) Call(b, message, other.GetComponent<Collider>());
		}

		static void Load() {
			scene = pending;
			pending = null;
			foreach (var g in objects.ToList()) Remove(g);
			routines.Clear();
			destroys.Clear();
			overlaps.Clear();
			loading = true;
			try {
				scenes[scene]();
			} finally {
				loading = false;
			}
			foreach (var b in Live().ToList()) Call(b, "OnEnable");
		}

		static void Remove(Object o) {
			o.destroyed = true;
			if (o is Component c) {
				c.gameObject.components.Remove(c);
				return;
			}
			var g = (GameObject)o;
			objects.Remove(g);
			foreach (var part in g.components) part.destroyed = true;
			foreach (var child in objects.Where(x => ReferenceEquals(x.transform.parent, g.transform)).ToList()) Remove(child);
		}
	}

	/// <summary>
	/// Saved in a plain file, key=value a line: PLAYERPREFS_FILE, or playerprefs.txt in the working
	/// folder.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, string> saved;
		static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		public static Dictionary<string, string> All => saved ??= File.Exists(Path)
			? File.ReadAllLines(Path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static int GetInt(string key, int defaultValue = 0) => All.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;
		public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
		public static void SetFloat(string key, float value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

		public static void DeleteAll() {
			All.Clear();
			Save();
		}

		static void Set(string key, string value) {
			All[key] = value;
			Save();
		}

		static void Save() => File.WriteAllLines(Path, All.Select(p => p.Key + "=" + p.Value));
	}
}
