using UnityEngine;
using GoogleMobileAds.Api;

public class justBanner : MonoBehaviour {
	
	private BannerView bannerView;
	void Start () {
		// Smart banner fixed to the bottom edge; Show is called right after the load request.
		bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder()
				.Build();
		bannerView.LoadAd(request);
		bannerView.Show ();
	}
	
	void Update () {
	}
	
	// Leaving the scene takes the banner down with it.
	void OnDestroy () {
		bannerView.Destroy();
	}
}
