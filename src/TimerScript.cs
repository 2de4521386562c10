/*
 * Measures the seconds since this component's Start. Every frame it formats them as minutes,
 * seconds and milliseconds, shows them on a label and keeps them in a static field that other
 * scripts can read.
 */
using UnityEngine;
using System;

public class TimerScript : MonoBehaviour {

	private float timer;
	public static string timerFormatted;
	public UILabel _timerText;
	// Use this for initialization
	void Start () {
		timer = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		float currentTime = Time.time - timer;
		TimeSpan interval = TimeSpan.FromSeconds(currentTime);
		// The leading "0:" is literal text, and index 0 (Hours) is not used. For example, 75.25
		// seconds becomes "0:1:15:250".
		timerFormatted = string.Format("0:{1:D1}:{2:D2}:{3:D3}",
		                                              interval.Hours,
		                                              interval.Minutes,
		                                              interval.Seconds,
		                                              interval.Milliseconds);
		_timerText.text = timerFormatted;
	}
}
