using UnityEngine;
using System.Collections;

/// <summary>
/// Loading screen. It loads "tank_simulator" in the background and holds activation until after the
/// interstitial ad.
/// </summary>
public class loadingScript1 : MonoBehaviour {

	private AdmobVNTIS_Interstitial interstitial;
	private AdmobVNTIS banner;
	AsyncOperation async;
	float ticks;
	// Use this for initialization
	void Start () {
		ticks = 0.0f;
		if (Application.platform == RuntimePlatform.Android)
		{
		banner = (AdmobVNTIS)GameObject.Find ("AdmobVNTISObject").GetComponent ("AdmobVNTIS");
				if (banner != null) {
						banner.showBanner ();
						banner.hideBanner ();
				}
		}
		async = Application.LoadLevelAsync ("tank_simulator");
		// With activation held, the async load stops near 0.9 progress and the scene switches only
		// once run sets this true.
		async.allowSceneActivation = false;
     
		// Ticks once a second. The fifth tick (ticks 4 to 5) cancels the ticking and starts the ad,
		// about 4 seconds after Start.
		InvokeRepeating("LoadingText",0.0f, 1.0f);

	}
	
	void LoadingText () {
		if(ticks >= 0 && ticks < 1)
		{
			ticks++;
			Debug.Log("First >>>>>>>>");
		}
		else if(ticks >= 1 && ticks < 2)
		{
			ticks++;
			Debug.Log("Second >>>>>>>>");
		}
		else if(ticks >= 2 && ticks < 3)
		{
			ticks++;
			Debug.Log("Third >>>>>>>>");
		}
		else if(ticks >= 3 && ticks < 4)
		{
			ticks++;
			Debug.Log("Fourth >>>>>>>>");
		}
		else if(ticks >= 4 && ticks < 5)
		{
			ticks++;
			CancelInvoke();
			StartCoroutine("timerCount2");
			Debug.Log("Fifth >>>>>>>>");
		}
		else if(ticks >= 5 && ticks < 6)
		{
			ticks++;
			Debug.Log("Sixth >>>>>>>>");
		}
		else if(ticks >= 6 && ticks < 7)
		{
			ticks++;
			Debug.Log("Seventh >>>>>>>>");
		}
		else if(ticks >= 7 && ticks < 8)
		{
			ticks++;
			Debug.Log("Eighth >>>>>>>>");
		}
		else if(ticks >= 8 && ticks < 9)
		{
			ticks++;
			Debug.Log("Ninth >>>>>>>>");
		}
		else if(ticks >= 9 && ticks < 10)
		{
			ticks++;
			Debug.Log("Ninth >>>>>>>>");
		}
	}

	IEnumerator timerCount2()
	{
		// The interstitial is shown only on Android when its component is found; run, and with
		// it scene activation, follows either way.
		if (Application.platform == RuntimePlatform.Android) {
						interstitial = (AdmobVNTIS_Interstitial)GameObject.Find ("AdmobVNTISInterstitialObject"
		                                              ).GetComponent ("AdmobVNTIS_Interstitial");
				if (interstitial != null) {
		
						interstitial.showInterstitial ();
						yield return new WaitForSeconds (0.1f);
				}
		}
		StartCoroutine ("run");
	}
	IEnumerator run()
	{
		// The scene activates about 1.6 s after showInterstitial (0.1 + 1.5).
		yield return new WaitForSeconds (1.5f);
		async.allowSceneActivation = true;
		
	}
}
