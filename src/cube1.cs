/*
 * When the Player enters this trigger, it stores its local Y rotation in cube3.angle and sets
 * PatterCheck.pattern1. On exit, it moves PatterCheck's lastPoint object to this object's
 * position.
 */
using UnityEngine;

public class cube1 : MonoBehaviour {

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
			PatterCheck.pattern1=true;
		}
	}
	
	void OnTriggerExit(Collider other){
		if(other.gameObject.tag == "Player")
		{
			// Copies the world position, so lastPoint marks where the Player last left a marker.
			ptChk.GetComponent<PatterCheck>().lastPoint.transform.position= new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,gameObject.transform.position.z);
		}
	}
}
