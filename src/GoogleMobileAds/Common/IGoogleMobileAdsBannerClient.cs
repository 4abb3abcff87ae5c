using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	// Defines a common interface for a native banner client. Allows a common proxy object to
	// control response to calls.
	// NOTE: By design, no CTS information is passed to native clients in order to reduce the number
	// of crossings.
	internal interface IGoogleMobileAdsBannerClient
	{
		/// <summary>
		/// Creates the banner; the load, show, hide and destroy calls then act on this banner.
		/// </summary>
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
		void LoadAd(AdRequest request);
		void ShowBannerView();
		void HideBannerView();
		/// <summary>
		/// Once destroyed, the banner has to be created again before any other call.
		/// </summary>
		void DestroyBannerView();
	}
}
