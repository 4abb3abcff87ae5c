using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	// Defines a common interface for a native interstitial client. Allows a common proxy
	// object to control response to calls.
	// NOTE: By design, no CTS information is passed to native clients in order to reduce the number
	// of crossings.
	internal interface IGoogleMobileAdsInterstitialClient
	{
		/// <summary>
		/// Create has to come first; IsLoaded reports false until LoadAd completes.
		/// </summary>
		void CreateInterstitialAd(string adUnitId);
		void LoadAd(AdRequest request);
		bool IsLoaded();
		void ShowInterstitial();
		void DestroyInterstitial();
	}
}
