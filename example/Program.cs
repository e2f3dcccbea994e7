/*
 * Builds a level menu from plain GameObjects, then drives it and the other menu components by
 * hand: Start and Update are sent as messages, buttons are tapped by direct calls, and the
 * resulting state is printed. Menu and Levels are the pair the tests also use, one building the
 * hierarchy and the other reading it back as text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
	public static LevelSelection Menu (int levelCount)
	{
		GameObject levels = new GameObject ("Levels");
		for (int n = 1; n <= levelCount; n++) {
			GameObject button = new GameObject (n.ToString ());
			button.transform.SetParent (levels.transform);
			// Levels reads this sprite's name, so UI/GameMenu/<n>_1.png must exist under Resources
			// beside the program.
			button.AddComponent<Image> ().sprite = Resources.Load<Sprite> ("UI/GameMenu/" + n + "_1");
			// The lock is the button's only child, so Levels finds it at index 0.
			new GameObject ("Lock").transform.SetParent (button.transform);
		}
		LevelSelection selection = new GameObject ("Menu").AddComponent<LevelSelection> ();
		selection.levels = levels.transform;
		return selection;
	}

	// Each level's sprite or "locked", then LevelId.
	public static string Levels (LevelSelection selection, int levelCount)
	{
		string shown = "";
		for (int i = 0; i < levelCount; i++) {
			Transform level = selection.levels.GetChild (i);
			shown += (level.GetChild (0).gameObject.activeSelf ? "locked" : level.GetComponent<Image> ().sprite.name) + " ";
		}
		return shown + "LevelId " + PlayerPrefs.GetInt ("LevelId", 0);
	}

	static void Main ()
	{
		LevelSelection selection = Menu (3);
		// Added to the menu's own object so that the one Start message below reaches it as well as
		// LevelSelection, since SendMessage calls the method on every component of that object.
		selection.gameObject.AddComponent<AdNetwork> ();
		RotateObject rotating = new GameObject ("Rotating").AddComponent<RotateObject> ();
		ExitDialog exitDialog = new GameObject ("ExitDialog").AddComponent<ExitDialog> ();
		// Set before Start, which reads the saved count.
		PlayerPrefs.SetInt ("UnlockedLevels", 2);
		selection.gameObject.SendMessage ("Start");
		for (int frame = 0; frame < 60; frame++)
			rotating.gameObject.SendMessage ("Update");
		Console.WriteLine ("Angle y after 60 frames: " + rotating.transform.eulerAngles.y);
		Console.WriteLine ("Levels after Start: " + Levels (selection, 3));
		selection.OnLevel (selection.levels.GetChild (0).gameObject);
		selection.OnLevel (selection.levels.GetChild (2).gameObject);
		Console.WriteLine ("Levels after taps on 1 and locked 3: " + Levels (selection, 3));
		AdNetwork.ShowUnityAdvertisement (true);
		AdNetwork.ShowUnityAdvertisement (false);
		AdNetwork.ShowAdmobInterstitial ();
		AdNetwork.ShowChartboostIntertitial ();
		AdNetwork.ShowAdcolonyVideo ();
		exitDialog.OnAd1 ();
		exitDialog.OnAd2 ();
		exitDialog.OnNo ();
		Console.WriteLine ("Exit dialog active: " + exitDialog.gameObject.activeSelf);
		exitDialog.OnYes ();
	}
}
