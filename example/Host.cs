using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The console host: it builds a scene and does the engine's part for the commands read from
/// standard input, one a line. Each command but look and wait is followed by one frame.
/// </summary>
public static class Host {
	static void Main (string[] args) {
		Start(args.Length > 0 ? args[0] : "menu");
		for (string line; (line = Console.ReadLine()) != null; ) Run(line);
	}

	public static void Start (string scene) {
		Engine.build = Scenes.Build;
		Engine.Load(scene);
		Engine.Frame();
	}

	public static void Run (string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		try {
			if (word[0] == "wait") {
				for (int i = (int)Math.Round(Number(word[1]) / Engine.step); i > 0; i--) Engine.Frame();
			} else if (word[0] == "look") {
				GameObject top = word.Length > 1 ? Object(word[1]) : null;
				if (word.Length == 1 || top != null) Look(top);
			} else if (Input(word)) {
				Engine.Frame();
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
			Console.WriteLine("bad command: " + line);
		}
	}

	static bool Input (string[] word) {
		switch (word[0]) {
		case "click": case "press": case "drag": case "release": case "enter": case "leave": case "collide":
			break;
		default:
			Console.WriteLine("unknown command: " + word[0]);
			return false;
		}
		GameObject go = Object(word[1]);
		if (go == null) return false;
		Vector2 last = UICamera.lastTouchPosition;
		switch (word[0]) {
		case "click":
			Engine.Send(go, "OnClick");
			break;
		case "press":
			UICamera.lastTouchPosition = new Vector2(Number(word[2]), Number(word[3]));
			Engine.Send(go, "OnPress", true);
			break;
		case "drag":
			UICamera.lastTouchPosition = new Vector2(Number(word[2]), Number(word[3]));
			Engine.Send(go, "OnDrag", new Vector2(UICamera.lastTouchPosition.x - last.x, UICamera.lastTouchPosition.y - last.y));
			break;
		case "release":
			Engine.Send(go, "OnPress", false);
			break;
		case "collide":
			GameObject other = Object(word[2]);
			if (other == null) return false;
			ContactPoint contact = new ContactPoint { point = other.transform.position, normal = new Vector3(0, 1, 0) };
			Engine.Send(go, "OnCollisionEnter", new Collision { gameObject = other, contacts = new[] { contact } });
			break;
		default:
			GameObject tank = Engine.All().Find(g => g.tag == "Player");
			if (tank == null) {
				Console.WriteLine("no active tank (tag Player)");
				return false;
			}
			Engine.Send(go, word[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", tank.GetComponent<Collider>());
			break;
		}
		return true;
	}

	static GameObject Object (string name) {
		GameObject go = GameObject.Find(name);
		if (go == null) Console.WriteLine("no active object named " + name);
		return go;
	}

	static float Number (string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Prints the active objects (or one's subtree) with what the engine would show of each, then
	/// the scene, the time scale and the volume.
	/// </summary>
	static void Look (GameObject top) {
		foreach (GameObject go in Engine.All()) {
			int depth = 0;
			bool under = top == null || go == top;
			for (Transform t = go.transform.parent; t != null; t = t.parent, depth++) under |= t.gameObject == top;
			if (!under) continue;
			string line = new string(' ', 2 * depth) + go.name + " pos " + go.transform.position + " scale " + go.transform.localScale;
			if (!go.transform.rotation.Equals(Quaternion.identity)) line += " rot " + go.transform.rotation.eulerAngles;
			UILabel label = go.GetComponent<UILabel>();
			if (label != null) line += " text \"" + label.text + "\"";
			UISprite sprite = go.GetComponent<UISprite>();
			if (sprite != null) line += " sprite " + OnOff(sprite.enabled);
			AudioSource audio = go.GetComponent<AudioSource>();
			if (audio != null) line += " audio " + OnOff(audio.enabled);
			Collider collider = go.GetComponent<Collider>();
			if (collider != null) line += " collider " + OnOff(collider.enabled);
			Console.WriteLine(line);
		}
		Console.WriteLine("scene " + Engine.sceneName + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
	}

	static string OnOff (bool on) {
		return on ? "on" : "off";
	}
}
