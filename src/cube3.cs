/*
 * Acts as one checkpoint gate on the track. Player entry raises a right-way counter shared by all
 * gates and records this gate's yaw. Exit evaluates the PatterCheck flags to decide whether the
 * pass counts or goes the wrong way, toggles the offColliderL1 box collider, and moves the
 * PatterCheck last point here. righWayCounter is also read and cleared by gamefinishScripts.
 */
using UnityEngine;

public class cube3 : MonoBehaviour {

	public GameObject ptChk;
	public GameObject offColliderL1;

	public static float angle;
	public static bool nowreset;

	int nowresetDone;
	///////////////pattern Check
	static public bool wrongWay = false;
	
	public static int righWayCounter;
	// Use this for initialization
	void Start () {
		righWayCounter = 0;

		PlayerPrefs.SetInt ("only", 1);
		nowreset = false;
		// Levels 3, 6 and 9 start with one heading, and every other level from 1 to 9 starts with
		// the other. A level outside 1 to 9 leaves angle unchanged.
		if (coding.levelClicked == 1 || coding.levelClicked == 4 || coding.levelClicked == 7) {
			angle = -38.42786f;
		}
		if (coding.levelClicked == 2 || coding.levelClicked == 5 || coding.levelClicked == 8)
		{
			angle = -38.42786f;
		}
		if (coding.levelClicked == 3 || coding.levelClicked == 6 || coding.levelClicked == 9)
		{
			angle = 48.91732f;
		}
		wrongWay = false;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			PatterCheck.pattern3 = true;


			// Overwrites the shared heading with this gate's local yaw, so angle holds the yaw of
			// the last gate entered.
			angle = transform.localRotation.eulerAngles.y;
			righWayCounter ++;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// checkit must run before the flags are overwritten below, since it reads the state
			// left by entry and by earlier gates.
			checkit();
			
			PatterCheck.pattern1 = false;
			PatterCheck.pattern2 = true;
			PatterCheck.pattern3 = false;
			ptChk.GetComponent<PatterCheck> ().lastPoint.transform.position = new Vector3 (gameObject.transform.position.x,gameObject.transform.position.y,  gameObject.transform.position.z);
		}
	}

	//////	GAME RESTART N PASS/////////////////////

	void checkit(){
		if (PatterCheck.pattern3 == true)
				{
						if (PatterCheck.pattern2 == false) {
								if (PatterCheck.pattern1 == true) {
								// nowresetDone makes nowreset fire only once per gate instance.
								if (nowresetDone == 0) {
										nowreset = true;
										nowresetDone = 1;
								}
					/////////LAP CHECK
									if (gameObject.name == "33") {
											// Start sets the persisted only key to 1, so gate 33
											// adds at most one lap until the key is set to 1
											// again.
											if (PlayerPrefs.GetInt ("only") == 1) {
													gamefinishScripts.laps++;
													offColliderL1.GetComponent<BoxCollider> ().enabled = true;
													PlayerPrefs.SetInt ("only", 0);
									
											}
									} else {
											offColliderL1.GetComponent<BoxCollider> ().enabled = true;
									}
								}
						} else if (PatterCheck.pattern2 == true && PatterCheck.pattern1 == false) {
								// This branch is taken when the flags still hold what a cube3 exit
								// leaves behind (pattern1 false, pattern2 true). Gate 31 keeps the
								// collider on, while any other gate turns it off.
								if (gameObject.name == "31") {
										offColliderL1.GetComponent<BoxCollider> ().enabled = true;

								} else {
										offColliderL1.GetComponent<BoxCollider> ().enabled = false;
								}

								wrongWay = true;
						}

		}
	}
}
