// Stand-in for the Unity engine (UnityEngine): the scene's objects, components and behaviours that
// the game's scripts use, with no rendering, physics, sound or animation.
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

#pragma warning disable CS0660, CS0661

namespace UnityEngine {
	/// <summary>
	/// Base of all that a scene holds. A destroyed object equals null and reads as false.
	/// </summary>
	public class Object {
		public string name;
		internal bool destroyed;

		static bool Dead(Object o) => o is null || o.destroyed;
		public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !Dead(o);

		/// <summary>
		/// Destroys the object at the end of the frame that is t seconds of game time away.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) => PlayerLoop.destroys.Add((obj, Time.time + t));

		/// <summary>
		/// Copies a GameObject and its components' fields into a new active object named "(Clone)".
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in source.components.Skip(1)) copy.Attach((Component)c.MemberwiseClone());
			return copy;
		}

		public static Object FindObjectOfType(Type type) => PlayerLoop.Active().SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();

		/// <summary>
		/// A new object belongs to the scene being played.
		/// </summary>
		public GameObject(string name) {
			this.name = name;
			transform.gameObject = this;
			components.Add(transform);
			PlayerLoop.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) {
			if (active != value) PlayerLoop.Toggle(() => active = value);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		/// <summary>
		/// Adds first the components that T requires and this object lacks.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			foreach (RequireComponent need in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(need.type.IsInstanceOfType)) Attach((Component)Activator.CreateInstance(need.type));
			var component = new T();
			Attach(component);
			return component;
		}

		internal void Attach(Component component) {
			component.gameObject = this;
			if (component is Behaviour b) b.started = false;
			PlayerLoop.Toggle(() => components.Add(component));
		}

		public static GameObject Find(string name) => PlayerLoop.Active().FirstOrDefault(g => g.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => PlayerLoop.Active().Where(g => g.tag == tag).ToArray();
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component {
		bool on = true;
		internal bool started;

		/// <summary>
		/// Switching a behaviour calls its OnEnable or OnDisable.
		/// </summary>
		public bool enabled {
			get => on;
			set { if (on != value) PlayerLoop.Toggle(() => on = value); }
		}

		public bool isActiveAndEnabled => on && !destroyed && gameObject.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour {
		/// <summary>
		/// Runs the routine up to its first yield now, and the rest as its waits come due.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => PlayerLoop.Run(this, routine);

		public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));

		IEnumerator Later(string methodName, float time) {
			yield return new WaitForSeconds(time);
			PlayerLoop.Call(this, methodName);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		/// <summary>
		/// Turns about the world's axes.
		/// </summary>
		public void Rotate(Vector3 eulers, Space relativeTo) {
			rotation = Quaternion.Euler(eulers) * rotation;
		}
	}

	public enum Space { World }
	public enum KeyCode { Escape, Space }
	public enum AndroidActivityIndicatorStyle { InversedLarge }

	public class Collider : Component { }
	public class Camera : Behaviour { }
	public class Animator : Behaviour { }
	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class GUIStyle { }

	public sealed class WaitForSeconds {
		internal readonly float seconds;
		internal float until;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute {
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public static class Debug {
		/// <summary>
		/// The player log is standard error.
		/// </summary>
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public static class Input {
		public static bool GetKeyDown(KeyCode key) => PlayerLoop.keys.Contains(key);
	}

	public static class Screen {
		public static bool lockCursor;
	}

	public static class GUI {
		public static void Label(Rect position, string text, GUIStyle style) => PlayerLoop.labels.Add(text);
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Application {
		/// <summary>
		/// The scene is built once the current frame is over.
		/// </summary>
		public static void LoadLevel(string name) => PlayerLoop.pending = name;
		public static void OpenURL(string url) => Console.WriteLine("open url \"" + url + "\"");
	}

	public static class Handheld {
		static AndroidActivityIndicatorStyle style;
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value) => style = value;
		public static void StartActivityIndicator() => Console.WriteLine("activity indicator " + style);
	}
}
