// Replacement for the NGUI UI kit's widgets and events, not NGUI's code: only the members that the
// game's scripts call. The host passes on taps and touches as NGUI's messages (OnClick, OnPress, OnDrag).
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UISprite : MonoBehaviour {
}

/// <summary>
/// Passes a tap on its object to the onClick delegate.
/// </summary>
public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate (GameObject go);
	public VoidDelegate onClick;

	void OnClick () {
		if (onClick != null) onClick(gameObject);
	}

	public static UIEventListener Get (GameObject go) {
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}

public class UICamera : MonoBehaviour {
	/// <summary>
	/// The screen point of the last touch; the host sets it.
	/// </summary>
	public static Vector2 lastTouchPosition;
}

public static class NGUITools {
	/// <summary>
	/// From min to max, both included.
	/// </summary>
	public static int RandomRange (int min, int max) {
		return Random.Range(min, max + 1);
	}
}
