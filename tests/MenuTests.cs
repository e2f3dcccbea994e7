/*
 * Checks the menu components by exact text: Program.Levels strings for level state and captured
 * console output for links, quits and ads. xUnit builds a fresh instance per test, and the
 * constructor clears saved ints, makes Unity Ads ready and redirects the console to a new
 * StringWriter.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests
{
	StringWriter output = new StringWriter ();

	public MenuTests ()
	{
		PlayerPrefs.DeleteAll ();
		Advertisement.ready = true;
		Console.SetOut (output);
	}

	[Fact]
	public void StartUnlocksTheSavedLevelsAndSelectsTheHighest ()
	{
		LevelSelection fresh = Program.Menu (2);
		fresh.gameObject.SendMessage ("Start");
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockedLevels", 0));
		// No UnlockedLevels saved: Start stores 1, level 1 is selected and so shows its _2 sprite,
		// and level 2 keeps its lock.
		Assert.Equal ("1_2 locked LevelId 1", Program.Levels (fresh, 2));

		PlayerPrefs.SetInt ("UnlockedLevels", 3);
		LevelSelection played = Program.Menu (4);
		played.gameObject.SendMessage ("Start");
		// With 3 of 4 levels unlocked, levels 1 and 2 show _1, the highest unlocked level 3 is
		// selected as 3_2, and level 4 stays locked.
		Assert.Equal ("1_1 2_1 3_2 locked LevelId 3", Program.Levels (played, 4));
	}

	[Fact]
	public void OnLevelSelectsATappedUnlockedLevelAndIgnoresLockedOnes ()
	{
		PlayerPrefs.SetInt ("UnlockedLevels", 2);
		LevelSelection selection = Program.Menu (3);
		selection.gameObject.SendMessage ("Start");
		// After Start, level 2 is the selected one; tapping level 1 moves the selection and
		// LevelId to it, and tapping locked level 3 must leave this text unchanged.
		string selected = "1_2 2_1 locked LevelId 1";
		selection.OnLevel (selection.levels.GetChild (0).gameObject);
		Assert.Equal (selected, Program.Levels (selection, 3));
		selection.OnLevel (selection.levels.GetChild (2).gameObject);
		Assert.Equal (selected, Program.Levels (selection, 3));
	}

	[Fact]
	public void AdButtonsOpenStoreLinksAndExitDialogHidesOrQuits ()
	{
		LevelSelection selection = Program.Menu (1);
		ExitDialog exitDialog = new GameObject ("ExitDialog").AddComponent<ExitDialog> ();
		selection.OnAd1 ();
		exitDialog.OnAd1 ();
		selection.OnAd2 ();
		exitDialog.OnAd2 ();
		exitDialog.OnNo ();
		Assert.False (exitDialog.gameObject.activeSelf);
		exitDialog.OnYes ();
		string link = "Open URL https://play.google.com/store/apps/details?id=com.example.game";
		// On both objects the first ad button opens the link ending in 1 and the second the one
		// ending in 2, and OnNo prints nothing. The expected text uses \n, the line ending
		// WriteLine emits where Environment.NewLine is \n.
		Assert.Equal (link + "1\n" + link + "1\n" + link + "2\n" + link + "2\nThe application quits\n", output.ToString ());
	}

	[Fact]
	public void RotateObjectTurnsOneDegreeAFrame ()
	{
		RotateObject rotating = new GameObject ("Rotating").AddComponent<RotateObject> ();
		rotating.gameObject.SendMessage ("Update");
		// From 0, the expected 359 is a turn of -1 degree wrapped by the stub Transform: (-1 % 360
		// + 360) % 360 = 359.
		Assert.Equal (359, rotating.transform.eulerAngles.y);
	}

	[Fact]
	public void AdNetworkShowsEachNetworksReadyAd ()
	{
		new GameObject ("Ads").AddComponent<AdNetwork> ().gameObject.SendMessage ("Start");
		AdNetwork.ShowAdmobInterstitial ();
		AdNetwork.ShowAdmobInterstitial ();
		AdNetwork.ShowChartboostIntertitial ();
		AdNetwork.ShowChartboostIntertitial ();
		AdNetwork.ShowAdcolonyVideo ();
		AdNetwork.ShowUnityAdvertisement (true);
		AdNetwork.ShowUnityAdvertisement (false);
		Advertisement.ready = false;
		AdNetwork.ShowUnityAdvertisement (true);
		AdNetwork.ShowUnityAdvertisement (false);
		// Each AdMob show is followed by a destroy, the second Chartboost call prints nothing, and
		// once Unity Ads is not ready neither call prints.
		Assert.Equal ("AdMob banner YOUR_ADMOB_BANNER_AD_UNIT_ID at Top\nAdMob interstitial\nAdMob interstitial destroyed\nAdMob interstitial\nAdMob interstitial destroyed\n"
			+ "Chartboost interstitial at HomeScreen\nAdColony video YOUR_ADCOLONY_ZONE_ID\n"
			+ "Unity Ads rewardedVideo, result Finished\nUnity Ads video\n", output.ToString ());
	}
}
