using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the player's commands, with the saved prefs cleared and what the game
/// prints kept for reading.
/// </summary>
public abstract class GameTest {
	protected readonly StringWriter printed = new StringWriter();

	protected GameTest() {
		PlayerPrefs.DeleteAll();
		Console.SetOut(printed);
		Console.SetError(TextWriter.Null);
	}

	protected static void Play(params string[] lines) {
		foreach (var line in lines) Player.Do(line);
	}

	/// <summary>
	/// Chooses the plane and the level on the selector and closes the start dialog.
	/// </summary>
	protected static void Fly(int level, int plane = 1) {
		Player.Open("Plane_Selector");
		Play("click Plane_SelectedScript Select_Plane " + plane, "click LevelSelection_Script Level_Selection" + level, "click GamePlayUIButtonManager StartGame");
	}

	protected static bool On(string name) => GameObject.Find(name) != null;
	protected static string Label(string name) => GameObject.Find(name).GetComponent<Text>().text;
	protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
	protected int Printed(string line) => printed.ToString().Split('\n').Count(l => l.Trim() == line);
}
