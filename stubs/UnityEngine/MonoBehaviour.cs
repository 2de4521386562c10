// Plain stand-in for the Unity engine, not Unity's code: MonoBehaviour's Invoke and coroutines, which
// the frame loop in Engine.cs resumes on scaled time.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

public class WaitForSeconds {
	internal float seconds;

	public WaitForSeconds (float seconds) {
		this.seconds = seconds;
	}
}

public class MonoBehaviour : Behaviour {
	internal bool awoken, started;
	List<Routine> routines = new List<Routine>();

	class Routine {
		public string name;
		public IEnumerator body;
		public bool invoke, done;
		public float wake;
		public int frame;
		public AsyncOperation op;
	}

	internal bool live { get { return enabled && gameObject.activeInHierarchy && gameObject.components.Contains(this); } }

	public void Invoke (string methodName, float time) {
		Run(methodName, Invoker(methodName, time, 0f), true);
	}

	public void InvokeRepeating (string methodName, float time, float repeatRate) {
		Run(methodName, Invoker(methodName, time, repeatRate), true);
	}

	public void CancelInvoke () {
		Stop(r => r.invoke);
	}

	/// <summary>
	/// StartCoroutine returns nothing in this stub, whereas Unity's StartCoroutine returns a
	/// Coroutine object.
	/// </summary>
	public void StartCoroutine (string methodName) {
		Run(methodName, (IEnumerator)Engine.Call(this, methodName), false);
	}

	public void StopCoroutine (string methodName) {
		Stop(r => !r.invoke && r.name == methodName);
	}

	public void StopAllCoroutines () {
		Stop(r => !r.invoke);
	}

	IEnumerator Invoker (string methodName, float time, float repeatRate) {
		yield return new WaitForSeconds(time);
		while (true) {
			Engine.Call(this, methodName);
			if (repeatRate <= 0f) yield break;
			yield return new WaitForSeconds(repeatRate);
		}
	}

	void Run (string name, IEnumerator body, bool invoke) {
		if (body == null) return;
		Routine routine = new Routine { name = name, body = body, invoke = invoke };
		routines.Add(routine);
		Step(routine);
	}

	void Stop (System.Predicate<Routine> match) {
		foreach (Routine routine in routines) if (match(routine)) routine.done = true;
		routines.RemoveAll(match);
	}

	void Step (Routine routine) {
		routine.frame = Engine.frameCount;
		bool more = false;
		try {
			more = routine.body.MoveNext();
		} catch (System.Exception e) {
			Debug.Log(e);
		}
		if (!more || routine.done) {
			routine.done = true;
			routines.Remove(routine);
			return;
		}
		WaitForSeconds wait = routine.body.Current as WaitForSeconds;
		routine.wake = Time.time + (wait != null ? wait.seconds : 0f);
		routine.op = routine.body.Current as AsyncOperation;
	}

	/// <summary>
	/// Called once a frame: resumes what waited for a later frame, for its seconds or for its load.
	/// </summary>
	internal void Resume () {
		foreach (Routine routine in routines.ToArray())
			if (!routine.done && routine.frame < Engine.frameCount && Time.time >= routine.wake && (routine.op == null || routine.op.isDone))
				Step(routine);
	}
}
}
