/*
 * Turns touch drags around an on-screen steering wheel into an angle clamped to plus or minus
 * wheelAngleMax. It rotates the widget to that angle and publishes a normalized value in the set
 * PlayerPrefs key. NGUI's OnPress and OnDrag drive it while touched. Once released, Update turns
 * the wheel back toward zero at speedRotateBack degrees per second until it settles.
 */
using UnityEngine;

public class rotateSteer : MonoBehaviour {

	public float wheelAngleMax = 500f;		// the maxium wheel angle
	public float speedRotateBack = 1000f; 	// speed of rotate back
	public Camera camera;

	public float wheelAngleScaledToOne;

	private Vector3 wheelCenter;			// the center of steering wheel
	private float wheelAngle;				// steering wheel rotating angle
	private float wheelOldAngle; 			// the previous angle when begining to rotate
	private bool isReset;					// the wheel need to reset(rotate back)
	private bool isPressed;
	// Use this for initialization
	void Start () {
		// The wheel center is taken once in screen space, so drags are always measured from this
		// point.
		wheelCenter = camera.WorldToScreenPoint(gameObject.transform.position);
		PlayerPrefs.SetFloat ("set", 0.0f);
	}

	// Update is called once per frame
	void Update () {
		if (!isPressed && !isReset)
			resetWheel ();
	}

	private void OnPress(bool isPressed) {
		this.isPressed = isPressed;
		// Storing the angle at touch-down means the first drag measures only movement since the
		// press, so the wheel does not jump.
		wheelOldAngle = Vector2.Angle (Vector2.up, new Vector3 (UICamera.lastTouchPosition.x - wheelCenter.x,
		                                                        UICamera.lastTouchPosition.y - wheelCenter.y, 0));
		isReset = false;
	}

	private void OnDrag(Vector2 delta) {
		if (isPressed) {
			doSteeringCalculations ();
			doSteeringWidgetRotation ();
			PlayerPrefs.SetFloat ("set", wheelAngleScaledToOne);
		}
	}

	private void doSteeringCalculations() {
		float wheelCurrentAngle = Vector2.Angle (Vector2.up, new Vector3 (UICamera.lastTouchPosition.x - wheelCenter.x,
		                                                                  UICamera.lastTouchPosition.y - wheelCenter.y, 0));
		// Vector2.Angle is unsigned (0 to 180), so the side of the center gives the direction. For
		// example, a touch on the right moving from 0 to 30 degrees subtracts 30, which turns the
		// wheel clockwise. Touches within 5 pixels of the center skip the update.
		if (Vector2.Distance (new Vector2 (UICamera.lastTouchPosition.x, UICamera.lastTouchPosition.y),
		                      new Vector2 (wheelCenter.x, wheelCenter.y)) > 5)
			if (UICamera.lastTouchPosition.x > wheelCenter.x)
				wheelAngle -= (wheelCurrentAngle - wheelOldAngle);
			else
				wheelAngle += (wheelCurrentAngle - wheelOldAngle);

		if (wheelAngle > wheelAngleMax)
			wheelAngle = wheelAngleMax;
		else if (wheelAngle < -wheelAngleMax)
			wheelAngle = -wheelAngleMax;

		wheelOldAngle = wheelCurrentAngle;
		log ("Wheel Angle: " + wheelAngle);
	}

	private void doSteeringWidgetRotation() {
		gameObject.transform.rotation = Quaternion.Euler (0, 0, wheelAngle);
		// The sign is flipped, so a wheelAngle of -250 with a max of 500 gives 0.5. The result
		// stays between -1 and 1.
		if (wheelAngle != 0)
			wheelAngleScaledToOne = (-wheelAngle / wheelAngleMax);
		else
			wheelAngleScaledToOne = 0;
		log ("Wheel Angle Scale To One: " + wheelAngleScaledToOne);
	}

	private void resetWheel() {
		
		if (!Mathf.Approximately(0, wheelAngle)) {
			log ("Resetting wheel angle: " + wheelAngle);
			// The widget is drawn before the step, so it and the stored value trail the angle by
			// one frame.
			doSteeringWidgetRotation ();
			float speedRotate = speedRotateBack * Time.deltaTime;
			// When the remaining angle is smaller than one frame's step, the angle snaps to 0. The
			// next frame then takes the else branch, which writes 0 and ends the return.
			if (Mathf.Abs (speedRotate) > Mathf.Abs (wheelAngle)) {
				wheelAngle = 0;
				return;
			}
			
			if (wheelAngle > 0)
				wheelAngle -= speedRotate;
			else
				wheelAngle += speedRotate;
			PlayerPrefs.SetFloat ("set", wheelAngleScaledToOne);
		}
		else
		{
			wheelAngle=0.0f;
			wheelAngleScaledToOne = 0;
			doSteeringWidgetRotation();
			PlayerPrefs.SetFloat ("set", wheelAngleScaledToOne);
			isReset = true;
		}
	}

	public void reset() {
		wheelAngleScaledToOne = 0;
		wheelAngle = 0;
		wheelOldAngle = 0;
		// Clearing isReset lets Update run resetWheel once more, which stores a zero value.
		isReset = false;
		isPressed = false;
	}

	private void log(string info){

	}
}
