// The start program: does Unity's part for the game, loading its scenes and running their frames,
// with the player's input typed as commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads the main menu, then reads click, key, wait, enter, exit, hit and show until the input ends.
/// </summary>
public static class Player {
	const float Step = 0.02f;

	static void Main() {
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Open("Mainmenu");
		for (string line; (line = Console.ReadLine()) != null;) Do(line);
	}

	/// <summary>
	/// Loads a scene and runs its first frame.
	/// </summary>
	public static void Open(string scene) {
		Scenes.Register();
		Application.LoadLevel(scene);
		PlayerLoop.Frame(Step);
	}

	/// <summary>
	/// Carries out one command; one it cannot do is said in a line.
	/// </summary>
	public static void Do(string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (word[0]) {
			case "click": Click(word); return;
			case "key": PlayerLoop.Press(Enum.Parse<KeyCode>(word[1])); break;
			case "wait":
				for (int frames = (int)Math.Round(float.Parse(word[1], CultureInfo.InvariantCulture) / Step); frames > 0; frames--) PlayerLoop.Frame(Step);
				return;
			case "enter":
			case "exit": PlayerLoop.Overlap(Find(word[1]), Find(word[2]), word[0] == "enter"); break;
			case "hit":
				var target = Find(word[1]).GetComponent<DamageManager>() ?? throw new ArgumentException(word[1] + " takes no hits");
				target.ApplyDamage(new DamagePackage { Damage = int.Parse(word[2]), Owner = word.Length > 3 ? Find(word[3]) : GameObject.FindGameObjectWithTag("Player") });
				break;
			case "show": Show(); return;
			default: throw new ArgumentException("unknown command " + word[0]);
			}
			PlayerLoop.Frame(Step);
		} catch (Exception e) {
			Console.WriteLine("cannot do \"" + line.Trim() + "\": " + e.Message);
		}
	}

	/// <summary>
	/// A tap on a button: calls the public method of a behaviour on the object, unless the object
	/// lets the tap pass through.
	/// </summary>
	static void Click(string[] word) {
		var button = Find(word[1]);
		if (button.GetComponents<ICanvasRaycastFilter>().Any(f => !f.IsRaycastLocationValid(new Vector2(), null))) {
			Console.WriteLine("the tap passed through " + word[1]);
			return;
		}
		var handler = button.GetComponents<MonoBehaviour>().Select(b => (b, m: b.GetType().GetMethod(word[2]))).FirstOrDefault(h => h.m != null);
		if (handler.m == null) throw new ArgumentException(word[1] + " has no method " + word[2]);
		object[] args = handler.m.GetParameters().Select(p => Convert.ChangeType(word[3], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
		try {
			handler.m.Invoke(handler.b, args);
		} catch (TargetInvocationException e) {
			Debug.Log(e.InnerException);
		}
		PlayerLoop.Frame(Step);
	}

	static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

	/// <summary>
	/// Prints the screen: the scene, each active object, the GUI labels and the saved PlayerPrefs.
	/// </summary>
	static void Show() {
		Console.WriteLine("scene " + PlayerLoop.scene + " time " + Time.time.ToString("0.##", CultureInfo.InvariantCulture) + " timeScale " + Time.timeScale + " volume " + AudioListener.volume);
		foreach (var g in PlayerLoop.objects.Where(g => g.activeInHierarchy)) {
			var parts = new List<string> { g.name };
			if (g.tag != "Untagged") parts.Add("tag=" + g.tag);
			foreach (var c in g.GetComponents<Component>()) {
				if (c is Text t) parts.Add("text=\"" + t.text + "\"");
				if (c is Image i) parts.Add("sprite=" + (i.sprite ? i.sprite.name : "none"));
				if (c is Slider s) parts.Add("value=" + s.value);
				if (c is DamageManager d) parts.Add("HP=" + d.HP);
				if (c is Behaviour b && !b.enabled) parts.Add("off:" + c.GetType().Name);
			}
			string pos = g.transform.position.ToString(), rot = g.transform.rotation.eulerAngles.ToString();
			if (pos != "(0, 0, 0)") parts.Add("pos=" + pos);
			if (rot != "(0, 0, 0)") parts.Add("rot=" + rot);
			Console.WriteLine(string.Join(" ", parts));
		}
		foreach (var label in PlayerLoop.labels) Console.WriteLine("gui \"" + label + "\"");
		Console.WriteLine("prefs " + string.Join(" ", PlayerPrefs.All.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value)));
	}
}
