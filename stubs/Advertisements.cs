// Stands in for the Unity Ads SDK: ready once initialized; showing an ad logs it.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId)
		{
			initialized = true;
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static void Show()
		{
			Debug.Log("Unity Ads video shown");
		}
	}
}
