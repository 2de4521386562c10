using UnityEngine;
using System.Collections;

/// <summary>
/// Loading screen. It loads "tank_simulator" in the background and holds activation until after the
/// interstitial ad.
/// </summary>
public class loadingScript1 : MonoBehaviour {

	private AdmobVNTIS_Interstitial y;
	private AdmobVNTIS x;
	AsyncOperation async;
	float dh;
	// Use this for initialization
	void Start () {
		dh = 0.0f;
		if (Application.platform == RuntimePlatform.Android)
		{
		x = (AdmobVNTIS)GameObject.Find ("AdmobVNTISObject").GetComponent ("AdmobVNTIS");
				if (x != null) {
						x.showBanner ();
						x.hideBanner ();
				}
		}
		async = Application.LoadLevelAsync ("tank_simulator");
		// With activation held, the async load stops near 0.9 progress and the scene switches only
		// once run sets this true.
		async.allowSceneActivation = false;
     
		// Ticks once a second. The fifth tick (dh 4 to 5) cancels the ticking and starts the ad,
		// about 4 seconds after Start.
		InvokeRepeating("LoadingText",0.0f, 1.0f);

	}
	
	void LoadingText () {
		if(dh >= 0 && dh < 1)
		{
			dh++;
			Debug.Log("First >>>>>>>>");
		}
		else if(dh >= 1 && dh < 2)
		{
			dh++;
			Debug.Log("Second >>>>>>>>");
		}
		else if(dh >= 2 && dh < 3)
		{
			dh++;
			Debug.Log("Third >>>>>>>>");
		}
		else if(dh >= 3 && dh < 4)
		{
			dh++;
			Debug.Log("Fourth >>>>>>>>");
		}
		else if(dh >= 4 && dh < 5)
		{
			dh++;
			CancelInvoke();
			StartCoroutine("timerCount2");
			Debug.Log("Fifth >>>>>>>>");
		}
		else if(dh >= 5 && dh < 6)
		{
			dh++;
			Debug.Log("Sixth >>>>>>>>");
		}
		else if(dh >= 6 && dh < 7)
		{
			dh++;
			Debug.Log("Seventh >>>>>>>>");
		}
		else if(dh >= 7 && dh < 8)
		{
			dh++;
			Debug.Log("Eighth >>>>>>>>");
		}
		else if(dh >= 8 && dh < 9)
		{
			dh++;
			Debug.Log("Ninth >>>>>>>>");
		}
		else if(dh >= 9 && dh < 10)
		{
			dh++;
			Debug.Log("Ninth >>>>>>>>");
		}
	}

	IEnumerator timerCount2()
	{
		// The interstitial is shown only on Android when its component is found; run, and with
		// it scene activation, follows either way.
		if (Application.platform == RuntimePlatform.Android) {
						y = (AdmobVNTIS_Interstitial)GameObject.Find ("AdmobVNTISInterstitialObject"
		                                              ).GetComponent ("AdmobVNTIS_Interstitial");
				if (y != null) {
		
						y.showInterstitial ();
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
