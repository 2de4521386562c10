/*
 * Drives a two-tank selection screen. The left and right buttons step colCount between 0 and 1,
 * slide the container to match, and store the choice in the car PlayerPrefs key. Play and back
 * load other scenes.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;
using Holoville.HOTween.Core.Easing;
using Holoville.HOTween.Core;


public class move : MonoBehaviour {

	public GameObject left;
	public GameObject right;
	public GameObject container;
	public GameObject play;
	public GameObject back;
	
	int colCount;

	void Start()
	{
		Time.timeScale = 1;
		UIEventListener.Get (left).onClick += OnBtnClick;
		UIEventListener.Get (right).onClick += OnBtnClick;
		UIEventListener.Get (play).onClick += OnBtnClick;
		UIEventListener.Get (back).onClick += OnBtnClick;
		// Defaults the choice to the first tank and hides left, since colCount starts at 0.
		PlayerPrefs.SetInt ("car", 1);
		left.SetActive (false);
	}

	private void OnBtnClick(GameObject obj)
	{
		Debug.Log (obj.gameObject.name);
		// The cases match GameObject names, so the buttons must be named left, right, Play and
		// back.
		switch(obj.gameObject.name)
		{
		case "left":
			if (colCount > 0) {
				colCount--;

				movecointainer();
				left.SetActive(false);
				right.SetActive(true);
				Debug.Log ("choose First Tank");
				PlayerPrefs.SetInt("car", 1);
			}
			break;
		case "right":

			if (colCount < 1) {
				colCount++;
				movecointainer();
				PlayerPrefs.SetInt("car", 2);
				right.SetActive(false);
				left.SetActive(true);
				Debug.Log ("choose First Tank");
			}
			
			break;
			
			
		case "Play":
			Application.LoadLevel("loadingPage");
			break;
		case "back":
			Application.LoadLevel("menu");
			break;
		}
	}
	private void movecointainer()
	{
		TweenParms tp = new TweenParms ();
		// Index 0 moves the container to z 0 and index 1 to z 45.7, easing over one second.
		tp.Prop ("localPosition", new Vector3(0, 0, 45.7f * colCount));
		tp.Ease (EaseType.EaseInExpo);
		HOTween.To (container.transform, 1f, tp);
	}
}
