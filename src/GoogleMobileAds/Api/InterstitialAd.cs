/*
 * Wraps a full-screen ad: the constructor makes a new client and creates the ad for the unit id,
 * and LoadAd, IsLoaded and Show each pass straight to that one client.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// A full-screen ad, driven through its native client.
	/// </summary>
	public class InterstitialAd
	{
		private IGoogleMobileAdsInterstitialClient client;

		public InterstitialAd(string adUnitId)
		{
			client = new AdNetworkClient();
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}

		public bool IsLoaded()
		{
			return client.IsLoaded();
		}

		public void Show()
		{
			client.ShowInterstitial();
		}
	}
}
