/*
 * Requests an interstitial ad on start but never shows it, and Update does nothing.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class theInt : MonoBehaviour {
	private InterstitialAd interstitial;
	void Start () {
		interstitial=new InterstitialAd("YOUR_PASS_INTERSTITIAL_AD_UNIT_ID");
		AdRequest request =new AdRequest.Builder()
				.Build();
		interstitial.LoadAd(request);
	}
	
	
	void Update () {
	}
}
