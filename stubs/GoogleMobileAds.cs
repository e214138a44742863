// Stands in for the Google Mobile Ads SDK: nothing is fetched; a banner logs its load, and a
// loaded interstitial reports loaded until it is shown, which it logs.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		TopLeft
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("Banner " + adUnitId + " loaded at " + position);
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			loaded = false;
			Debug.Log("Interstitial " + adUnitId + " shown");
		}
	}
}
