// Stand-in for the StartApp interstitial ad SDK: no ad service here, only its state.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static bool adReady, adOpen;
		public static int adsShown;
		static StartAppWrapper() { Host.Resetting += () => { adReady = adOpen = false; adsShown = 0; }; }
		public static void init() { }
		public static void loadAd() { adReady = true; }
		public static void showAd()
		{
			if (!adReady) return;
			adReady = false;
			adOpen = true;
			adsShown++;
		}
		/// <summary>An open ad takes the back press and closes.</summary>
		public static bool onBackPressed(string gameObjectName)
		{
			bool wasOpen = adOpen;
			adOpen = false;
			return wasOpen;
		}
	}
}
