/*
 * Counts laps at the finish line using the shared static laps value. A lap counts only if the
 * player entered at least 20 gates (cube3.righWayCounter) since the last crossing. Each counted
 * lap updates the lap label, a popup and PlayerTimer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class gamefinishScripts : MonoBehaviour {
	static public int laps = -1;
	public static bool comp;
	bool lapTwoCrash;
	int h;
	public UILabel lapstxt;
	public UILabel popUpTxt;
	
	void Start () {
		laps = -1;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// From the initial -1, the first crossing only moves laps to 0. The next crossing sets
			// it to 1 and can complete lap one in the same call if 20 gates were entered.
			if (laps == 0 || laps == -1) {
				laps++;
				if (laps >= 1) {
					laps = 1;
				}
			}
			if (laps == 1 && cube3.righWayCounter >= 20) {
				
				lapstxt.text = "1/3";
				laps++;
				if (laps >= 2)
				{
					laps = 2;
				}
				popUpTxt.text = "Your First Lap Completed";
				PlayerTimer._playerCurrentLap = 1;
			} else if (laps == 2 && cube3.righWayCounter >= 20) {
				lapstxt.text = "2/3";
				laps++;
				if (laps > 3)
				{
					laps = 3;
				}
				popUpTxt.text = "Your Second Lap Completed";
				PlayerTimer._playerCurrentLap = 2;
			} else if (laps == 3 && cube3.righWayCounter >= 20) {
				lapstxt.text = "3/3";
				popUpTxt.text = "You Completed All Laps";
				PlayerTimer._yourPos = PlayerTimer._pos;
				PlayerTimer._pos++;
				PlayerTimer._yourTime = TimerScript.timerFormatted;
				comp = true;

				PlayerTimer._playerCurrentLap = 3;
			}

			// Restarting the coroutine on every crossing clears the gate counter and keeps the
			// popup visible for a full 2 seconds.
			StopCoroutine ("timerCount");
			StartCoroutine ("timerCount");
		}
	}
	
	
	IEnumerator timerCount()
	{
		cube3.righWayCounter = 0;
		popUpTxt.gameObject.SetActive (true);
		yield return new WaitForSeconds (2.0f);
		popUpTxt.gameObject.SetActive (false);
		StopCoroutine ("timerCount");
	}
}
