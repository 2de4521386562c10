// Replacement for the iTween animation library, not its code: iTween.Hash, ScaleTo (to "scale") and
// MoveBy (by "x", "y", "z"), as coding.cs calls them. Each tween is a component on its target that
// waits "delay" seconds, then runs for "time" seconds (1 by default) on scaled time, eased by "easeType".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	bool scale, running;
	Vector3 value, from, to;
	float delay, time, elapsed;
	string easeType;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Add(target, args, true, (Vector3)args["scale"]);
	}

	public static void MoveBy (GameObject target, Hashtable args) {
		Add(target, args, false, new Vector3(Get(args, "x", 0f), Get(args, "y", 0f), Get(args, "z", 0f)));
	}

	static float Get (Hashtable args, string key, float missing) {
		return args.Contains(key) ? Convert.ToSingle(args[key]) : missing;
	}

	static void Add (GameObject target, Hashtable args, bool scale, Vector3 value) {
		iTween tween = target.AddComponent<iTween>();
		tween.scale = scale;
		tween.value = value;
		tween.delay = Get(args, "delay", 0f);
		tween.time = Get(args, "time", 1f);
		tween.easeType = args["easeType"] as string;
	}

	void Update () {
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!running) {
			running = true;
			from = scale ? transform.localScale : transform.localPosition;
			to = scale ? value : from + value;
		}
		float t = Math.Min(1f, (elapsed - delay) / time);
		Vector3 v = from + (to - from) * Ease(t);
		if (scale) transform.localScale = v; else transform.localPosition = v;
		if (t >= 1f) Destroy(this);
	}

	float Ease (float t) {
		if (easeType != "easeInOutExpo" || t <= 0f || t >= 1f) return t;
		return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, 10 - 20 * t)) / 2;
	}
}
