// Plain stand-in for the ad plug-in, not its code: it prints the ad that it would show, and nothing more.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour {
	public void showBanner () {
		Debug.Log("Ad: banner shown");
	}

	public void hideBanner () {
		Debug.Log("Ad: banner hidden");
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour {
	public void showInterstitial () {
		Debug.Log("Ad: interstitial shown");
	}
}
