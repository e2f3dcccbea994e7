/*
 * Button handlers for an exit dialog: two open fixed store pages, one quits the application, and
 * one hides the dialog by deactivating its object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitDialog : MonoBehaviour
{
	string ad1Link = "https://play.google.com/store/apps/details?id=com.example.game1";
	string ad2Link = "https://play.google.com/store/apps/details?id=com.example.game2";

	public void OnAd1 ()
	{
		Application.OpenURL (ad1Link);
	}

	public void OnAd2 ()
	{
		Application.OpenURL (ad2Link);
	}

	public void OnYes ()
	{
		Application.Quit ();
	}

	public void OnNo ()
	{
		gameObject.SetActive (false);
	}
}
