using UnityEngine;

/// <summary>
/// The tank's drive. While enabled it speeds up toward topSpeed, turns by the steering value that
/// rotateSteer publishes in PlayerPrefs "set", and moves forward by its speed. Speed is in km/h.
/// </summary>
public class CarControllerV2 : MonoBehaviour {
	public float topSpeed = 80f;
	public float acceleration = 10f;	// km/h gained each second
	public float turnSpeed = 60f;		// degrees each second with the wheel at its maximum
	public float Speed;

	private float heading;

	void FixedUpdate () {
		Speed = Mathf.Min(topSpeed, Speed + acceleration * Time.deltaTime);
		heading += PlayerPrefs.GetFloat("set") * turnSpeed * Time.deltaTime;
		transform.rotation = Quaternion.Euler(0, heading, 0);
		// km/h to metres a second.
		transform.position += transform.forward * (Speed / 3.6f * Time.deltaTime);
	}
}
