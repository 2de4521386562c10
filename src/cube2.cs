/*
 * When the Player enters this trigger, it stores its local Y rotation in cube3.angle. It then
 * clears cube3.wrongWay if both pattern flags are set, or clears PatterCheck.pattern2 if wrongWay
 * was not set. On exit, it moves lastPoint here.
 */
using UnityEngine;

public class cube2 : MonoBehaviour {

	// Use this for initialization

	public GameObject ptChk;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player")
		{
			cube3.angle=gameObject.transform.localRotation.eulerAngles.y;
			// If wrongWay is set but either flag is false, nothing else changes on entry.
			if(cube3.wrongWay)
			{
				if(PatterCheck.pattern2 && PatterCheck.pattern1)
				{
					cube3.wrongWay =false;
				}
			}else
			{
				PatterCheck.pattern2=false;
			}
		}
	}
	
	void OnTriggerExit(Collider other){
		if(other.gameObject.tag == "Player")
		{
			ptChk.GetComponent<PatterCheck>().lastPoint.transform.position= new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,gameObject.transform.position.z);
		}
	}

}
