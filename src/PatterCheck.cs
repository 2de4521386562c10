using UnityEngine;

public class PatterCheck : MonoBehaviour {

	/// <summary>
	/// Statics persist across scenes, so Start restores these defaults: only pattern2 is on.
	/// </summary>
	public static bool pattern1 = false, pattern2 = true, pattern3 = false;
	public GameObject lastPoint;
	// Use this for initialization
	void Start () {
		pattern1 = false;
		pattern2 = true;
		pattern3 = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
