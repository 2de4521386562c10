// Replacement for the HOTween tweening library, not its code: TweenParms, HOTween.To and EaseType, as
// move.cs calls them, and the namespaces that move.cs and ProjectileScript.cs import. A tween moves
// each named Vector3 property of its target to the end value over its seconds, on scaled time.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Holoville.HOTween {

public enum EaseType { Linear, EaseInExpo }

public class TweenParms {
	internal List<Plugins.PropertyTween> props = new List<Plugins.PropertyTween>();
	internal EaseType ease;

	public TweenParms Prop (string propName, object endVal) {
		props.Add(new Plugins.PropertyTween { name = propName, to = (Vector3)endVal });
		return this;
	}

	public TweenParms Ease (EaseType easeType) {
		ease = easeType;
		return this;
	}
}

public static class HOTween {
	/// <summary>
	/// Starts the tween on an object of its own, which goes when the tween ends.
	/// </summary>
	public static void To (object target, float duration, TweenParms parms) {
		Core.Tweener tween = new GameObject("HOTween").AddComponent<Core.Tweener>();
		tween.target = target;
		tween.duration = duration;
		tween.parms = parms;
	}
}
}

namespace Holoville.HOTween.Core {

public class Tweener : MonoBehaviour {
	internal object target;
	internal float duration, elapsed;
	internal TweenParms parms;

	void Update () {
		if (elapsed == 0f) foreach (Plugins.PropertyTween prop in parms.props) prop.Begin(target);
		elapsed += Time.deltaTime;
		float t = Math.Min(1f, elapsed / duration);
		foreach (Plugins.PropertyTween prop in parms.props) prop.Set(target, Easing.Curves.Apply(parms.ease, t));
		if (t >= 1f) Destroy(gameObject);
	}
}
}

namespace Holoville.HOTween.Core.Easing {

public static class Curves {
	/// <summary>
	/// How far along (0 to 1) the value is at t, the part of the time gone (0 to 1).
	/// </summary>
	public static float Apply (EaseType ease, float t) {
		if (ease == EaseType.EaseInExpo) return t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1));
		return t;
	}
}
}

namespace Holoville.HOTween.Plugins {

/// <summary>
/// One property of the target, from its value when the tween begins to the end value.
/// </summary>
public class PropertyTween {
	internal string name;
	internal Vector3 from, to;

	internal void Begin (object target) {
		from = (Vector3)target.GetType().GetProperty(name).GetValue(target);
	}

	internal void Set (object target, float k) {
		target.GetType().GetProperty(name).SetValue(target, from + (to - from) * k);
	}
}
}
