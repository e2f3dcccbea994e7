// Stand-ins for the four ad SDKs: each prints the ad it shows.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public enum AdSize { Banner }

	public enum AdPosition { Top }

	public class BannerView
	{
		string shown;

		public BannerView (string adUnitId, AdSize size, AdPosition position)
		{
			shown = "AdMob banner " + adUnitId + " at " + position;
		}

		public void LoadAd (AdRequest request) => Console.WriteLine (shown);
	}

	public class InterstitialAd
	{
		bool loaded;
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd (string adUnitId)
		{
		}

		/// <summary>
		/// Loads at once with no network request, unlike the AdMob SDK, which loads asynchronously
		/// and reports later.
		/// </summary>
		public void LoadAd (AdRequest request) => loaded = true;
		public bool IsLoaded () => loaded;
		public void Destroy () => Console.WriteLine ("AdMob interstitial destroyed");

		// The player closes it at once.
		public void Show ()
		{
			Console.WriteLine ("AdMob interstitial");
			loaded = false;
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}
	}
}

namespace ChartboostSDK
{
	public enum CBLocation { HomeScreen }

	public static class Chartboost
	{
		static HashSet<CBLocation> cached = new HashSet<CBLocation> ();

		public static void cacheInterstitial (CBLocation location) => cached.Add (location);
		public static bool hasInterstitial (CBLocation location) => cached.Contains (location);

		public static void showInterstitial (CBLocation location)
		{
			Console.WriteLine ("Chartboost interstitial at " + location);
			cached.Remove (location);
		}
	}
}

public static class AdColony
{
	static string[] zones = { };
	public static Action<bool> OnVideoFinished;

	public static void Configure (string appVersion, string appId, params string[] zoneIds) => zones = zoneIds;
	public static bool IsVideoAvailable (string zoneId) => Array.IndexOf (zones, zoneId) >= 0;

	public static void ShowVideoAd (string zoneId)
	{
		Console.WriteLine ("AdColony video " + zoneId);
		OnVideoFinished (true);
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool ready = true;

		public static bool IsReady (string placementId = null) => ready;

		public static void Show (string placementId = "video", ShowOptions options = null)
		{
			Console.WriteLine ("Unity Ads " + placementId + (options?.resultCallback == null ? "" : ", result Finished"));
			// Reports Finished at once for every show, with no ad played, unlike Unity Ads, which
			// reports Failed, Skipped or Finished after the ad ends.
			options?.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}
