using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no saved prefs, normal time and no level chosen, and reads what was printed.
/// </summary>
public abstract class SceneTest {
	protected StringWriter output = new StringWriter();

	protected SceneTest () {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		coding.levelClicked = 0;
		Console.SetOut(output);
	}

	protected static void Run (params string[] lines) {
		foreach (string line in lines) Host.Run(line);
	}

	protected static GameObject Find (string path) {
		return GameObject.Find(path);
	}

	protected static string Text (string name) {
		return Find(name).GetComponent<UILabel>().text;
	}

	/// <summary>
	/// Starts the race at the level and mode, past its goal panel.
	/// </summary>
	protected static void StartRace (int level, int gameMode = 0) {
		coding.levelClicked = level;
		PlayerPrefs.SetInt("gameMode", gameMode);
		Host.Start("tank_simulator");
		Run("wait 1.6", "click yesBtn");
	}

	/// <summary>
	/// Drives the gates in order the given number of times, then crosses the finish line.
	/// </summary>
	protected static void Lap (int gates = 20) {
		for (int i = 0; i < gates; i++) Run("enter gate1", "leave gate1", "enter gate2", "leave gate2", "enter 33", "leave 33");
		Run("enter finish");
	}
}
