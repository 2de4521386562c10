// Plain stand-in for the Unity engine, not Unity's code: objects in a hierarchy, their components and
// transforms, with only the members that the game's scripts, the NGUI replacement and the host call.
// Positions add up along the parents; rotation and scale are kept per object, as no renderer reads them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public class Object {
	public string name;

	public static void Destroy (Object obj, float t = 0f) {
		Engine.Destroy(obj, t);
	}

	/// <summary>
	/// Copies the prefab's tree (names, tags, transforms) into the scene at the given place.
	/// </summary>
	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		GameObject copy = ((GameObject)original).Clone(null);
		copy.name += "(Clone)";
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		return copy;
	}

	public static T[] FindObjectsOfType<T> () where T : Object {
		return Engine.All().SelectMany(go => go.components.OfType<T>()).ToArray();
	}
}

public class GameObject : Object {
	public string tag = "Untagged";
	internal List<Component> components = new List<Component>();
	bool active = true;

	public GameObject (string name) {
		this.name = name;
		Engine.roots.Add(this);
		AddComponent<Transform>();
	}

	public Transform transform { get { return (Transform)components[0]; } }
	public GameObject gameObject { get { return this; } }
	public bool activeSelf { get { return active; } }
	public bool activeInHierarchy {
		get { return active && (transform.parent != null ? transform.parent.gameObject.activeInHierarchy : Engine.roots.Contains(this)); }
	}

	public void SetActive (bool value) {
		active = value;
	}

	public T GetComponent<T> () {
		return components.OfType<T>().FirstOrDefault();
	}

	public Component GetComponent (string type) {
		return components.FirstOrDefault(c => c.GetType().Name == type);
	}

	public T AddComponent<T> () where T : Component, new() {
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	/// <summary>
	/// The active object with that name, or at the end of that "a/b/c" path, nearest the top of the
	/// hierarchy first.
	/// </summary>
	public static GameObject Find (string name) {
		string[] path = name.Split('/');
		foreach (GameObject go in Engine.All().OrderBy(go => go.depth)) {
			GameObject found = go.name == path[0] ? go : null;
			for (int i = 1; found != null && i < path.Length; i++)
				found = found.transform.children.Select(t => t.gameObject).FirstOrDefault(c => c.active && c.name == path[i]);
			if (found != null) return found;
		}
		return null;
	}

	int depth {
		get {
			int depth = 0;
			for (Transform t = transform.parent; t != null; t = t.parent) depth++;
			return depth;
		}
	}

	internal GameObject Clone (Transform parent) {
		GameObject copy = new GameObject(name) { tag = tag, active = active };
		copy.transform.parent = parent;
		copy.transform.localPosition = transform.localPosition;
		copy.transform.localRotation = transform.localRotation;
		copy.transform.localScale = transform.localScale;
		foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
		return copy;
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }

	public T GetComponent<T> () {
		return gameObject.GetComponent<T>();
	}

	public T[] GetComponentsInChildren<T> () {
		return gameObject.components.OfType<T>().Concat(transform.children.SelectMany(t => t.GetComponentsInChildren<T>())).ToArray();
	}
}

public class Transform : Component {
	Transform mParent;
	internal List<Transform> children = new List<Transform>();

	public Vector3 localPosition { get; set; }
	public Quaternion localRotation { get; set; } = Quaternion.identity;
	public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
	public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
	public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

	public Vector3 position {
		get { return mParent == null ? localPosition : mParent.position + localPosition; }
		set { localPosition = mParent == null ? value : value - mParent.position; }
	}

	/// <summary>
	/// Setting it keeps the world position, as the engine does.
	/// </summary>
	public Transform parent {
		get { return mParent; }
		set {
			Vector3 p = position;
			Detach();
			mParent = value;
			if (value != null) value.children.Add(this); else Engine.roots.Add(gameObject);
			position = p;
		}
	}

	internal void Detach () {
		if (mParent != null) mParent.children.Remove(this); else Engine.roots.Remove(gameObject);
		mParent = null;
	}
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class Collider : Behaviour {
}

public class BoxCollider : Collider {
}

public class AudioSource : Behaviour {
}

public class Camera : Behaviour {
	/// <summary>
	/// A plain mapping with no renderer: a world point is its own screen point.
	/// </summary>
	public Vector3 WorldToScreenPoint (Vector3 position) {
		return position;
	}
}

public struct ContactPoint {
	public Vector3 point;
	public Vector3 normal;
}

public class Collision {
	public GameObject gameObject;
	public ContactPoint[] contacts;
}

public class AddComponentMenu : System.Attribute {
	public AddComponentMenu (string menuName) {
	}
}
}
