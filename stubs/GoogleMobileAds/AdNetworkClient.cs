// Stand-in for the ad network's native banner and interstitial clients, which are not rebuilt
// here: no ad is fetched or drawn. It logs each call and keeps the state the client interfaces
// describe.
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	public class AdNetworkClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		// Every client made, so the host can see what its ads did.
		public static List<AdNetworkClient> made = new List<AdNetworkClient>();

		public string adUnitId;
		public AdSize adSize;
		public AdPosition position;
		public bool created;
		public bool loaded;
		public bool shown;

		public AdNetworkClient()
		{
			made.Add(this);
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			Create(adUnitId);
			this.adSize = adSize;
			this.position = position;
		}

		public void CreateInterstitialAd(string adUnitId)
		{
			Create(adUnitId);
		}

		private void Create(string adUnitId)
		{
			Debug.Log("Ad " + adUnitId + " created");
			this.adUnitId = adUnitId;
			created = true;
		}

		// A call before the ad is created, or after it is destroyed, does nothing.
		public void LoadAd(AdRequest request)
		{
			Debug.Log("Ad " + adUnitId + " loaded");
			loaded = created;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void ShowBannerView()
		{
			Debug.Log("Ad " + adUnitId + " shown");
			shown = created;
		}

		public void ShowInterstitial()
		{
			Debug.Log("Ad " + adUnitId + " shown");
			shown = loaded;
		}

		public void HideBannerView()
		{
			Debug.Log("Ad " + adUnitId + " hidden");
			shown = false;
		}

		public void DestroyBannerView()
		{
			Destroy();
		}

		public void DestroyInterstitial()
		{
			Destroy();
		}

		private void Destroy()
		{
			Debug.Log("Ad " + adUnitId + " destroyed");
			created = loaded = shown = false;
		}
	}
}
