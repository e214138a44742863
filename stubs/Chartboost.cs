// Stands in for the Chartboost SDK: it logs the interstitials it caches and shows.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location)
		{
			Debug.Log("Chartboost interstitial cached at " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Debug.Log("Chartboost interstitial shown at " + location);
		}
	}
}
