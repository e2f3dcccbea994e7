/*
 * Sets up the AdMob, Chartboost and AdColony networks when the component starts, and offers static
 * Show methods for Unity Ads, AdMob, Chartboost and AdColony that other scripts can call. Start
 * must run first: it creates the shared static AdMob interstitial that ShowAdmobInterstitial
 * reads, and it caches or configures the Chartboost and AdColony ads. Each Show method first asks
 * its network whether an ad is ready and does nothing if it is not. A closed AdMob interstitial is
 * destroyed and replaced by a newly loaded one.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class AdNetwork : MonoBehaviour
{

	/// <summary>
	/// Static so the static ShowAdmobInterstitial can reach it; it is replaced by a new instance
	/// after every close.
	/// </summary>
	static InterstitialAd admobInterstitial;

	void Start ()
	{
		LoadAdmobBanner ();
		LoadAdmobInterstitial ();
		CacheChartboostInterstitial();
		ConfigureAdcolony();
	}

	//Called to Show Unity Advertisement/Rewarded Video
	public static void ShowUnityAdvertisement (bool isRewarded)
	{
		// The rewarded path uses the "rewardedVideo" placement with a result callback; the other
		// path uses the default placement with no callback. If no ad is ready, the call returns
		// without retrying.
		if (isRewarded) {
			if (UnityEngine.Advertisements.Advertisement.IsReady ("rewardedVideo")) {
				var options = new UnityEngine.Advertisements.ShowOptions { resultCallback = HandleUnityAdvertisementReward };
				UnityEngine.Advertisements.Advertisement.Show ("rewardedVideo", options);
			} 
		} else {
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
			}
		}
	}

	static void HandleUnityAdvertisementReward (UnityEngine.Advertisements.ShowResult showResult)
	{
		// Each of the three outcomes breaks without any action, so a finished video grants nothing
		// here.
		switch (showResult) {
		case UnityEngine.Advertisements.ShowResult.Failed:
			break;
		case UnityEngine.Advertisements.ShowResult.Skipped:
			break;
		case UnityEngine.Advertisements.ShowResult.Finished:
			break;
		}
	}
	//Google Advertisements Admob

	void LoadAdmobBanner ()
	{

		// The banner is held only in a local variable, so no reference to it is kept once the
		// request is sent.
		BannerView bannerView = new BannerView ("YOUR_ADMOB_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Top);
		AdRequest request = new AdRequest.Builder ().Build ();
		bannerView.LoadAd (request);
	}

	void LoadAdmobInterstitial ()
	{
		admobInterstitial = new InterstitialAd ("YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID");
		AdRequest request = new AdRequest.Builder ().Build ();
		admobInterstitial.LoadAd (request);
		// The close handler must be attached again to each new instance, because every reload
		// creates a new object.
		admobInterstitial.OnAdClosed += HandleAdmobInterstitialOnAdClosed;
	}

	public static void ShowAdmobInterstitial ()
	{
		if (admobInterstitial.IsLoaded ()) {
			admobInterstitial.Show ();
		}
	}

	public void HandleAdmobInterstitialOnAdClosed (object sender, System.EventArgs args)
	{
		// Destroying and then reloading leaves a fresh interstitial ready for the next
		// ShowAdmobInterstitial call.
		admobInterstitial.Destroy ();
		LoadAdmobInterstitial ();
	}

	//Chartboost

	void CacheChartboostInterstitial ()
	{
		// This HomeScreen location must match the one checked and shown in
		// ShowChartboostIntertitial.
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.HomeScreen);
	}

	public static void ShowChartboostIntertitial ()
	{
		if (ChartboostSDK.Chartboost.hasInterstitial (ChartboostSDK.CBLocation.HomeScreen)) {
			ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.HomeScreen);
		}
	}

	//Adcolony

	void ConfigureAdcolony ()
	{
		string appVersion = "version:1.0,store:google";
		string appId = "YOUR_ADCOLONY_APP_ID";
		string zoneId = "YOUR_ADCOLONY_ZONE_ID";
		string[] allZoneIds = { zoneId };
		// ShowAdcolonyVideo must use a zone ID passed in this list, so both methods use the same
		// zone string.
		AdColony.Configure (appVersion, appId, allZoneIds);
		// Plain assignment replaces any handler set earlier rather than adding to it.
		AdColony.OnVideoFinished = HandleAdcolonyVideoReward;
	}

	public static void ShowAdcolonyVideo ()
	{
		string zoneId = "YOUR_ADCOLONY_ZONE_ID";
		if (AdColony.IsVideoAvailable (zoneId)) {
			AdColony.ShowVideoAd (zoneId);
		}

	}

	void HandleAdcolonyVideoReward (bool ad_was_shown)
	{
	}
}
