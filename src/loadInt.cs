/*
 * Requests an interstitial ad on start and polls it every frame, calling Show on each frame where
 * IsLoaded reports true.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class loadInt : MonoBehaviour {	
	
	private InterstitialAd interstitial;
	void Start () {
		interstitial=new InterstitialAd("YOUR_FAIL_INTERSTITIAL_AD_UNIT_ID");
		AdRequest request =new AdRequest.Builder()
				.Build();
		interstitial.LoadAd(request);
	}
	
	void Update () {
		if(interstitial.IsLoaded()){
			interstitial.Show();
		}
	}
}
