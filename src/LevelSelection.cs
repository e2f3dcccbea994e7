/*
 * Drives a level-select grid whose children under levels are named by their level number. Start
 * reads the unlocked count from PlayerPrefs, defaulting to and saving 1 on first run, then unlocks
 * that many buttons and highlights the last one. Tapping an unlocked button swaps sprites to mark
 * it as selected and saves its number as LevelId.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour
{
	public Transform levels;
	private int unlockedLevels;

	string ad1Link = "https://play.google.com/store/apps/details?id=com.example.game1";
	string ad2Link = "https://play.google.com/store/apps/details?id=com.example.game2";

	void Start ()
	{
		unlockedLevels = PlayerPrefs.GetInt ("UnlockedLevels", 0);
		if (unlockedLevels == 0) {
			PlayerPrefs.SetInt ("UnlockedLevels", 1);
			unlockedLevels = 1;
		}
		SetCurrentLevel ();
	}

	//Find the selected level and set the level ID
	public void OnLevel (GameObject levelNumber)
	{
		// Child 0 acts as a lock overlay, so a tap on a button whose overlay is still active is
		// ignored. For example, with 3 unlocked levels and button "2" tapped, button 2 gets its _2
		// sprite and buttons 1 and 3 go back to _1.
		if (!levelNumber.transform.GetChild (0).gameObject.activeSelf) {
			for (int i = 1; i <= unlockedLevels; i++) {
				if (i.ToString () == levelNumber.name) {
					levelNumber.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("UI/GameMenu/" + levelNumber.name + "_2");
				} else {
					levels.GetChild (i - 1).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("UI/GameMenu/" + levels.GetChild (i - 1).name + "_1");
				}
			}
			PlayerPrefs.SetInt ("LevelId", int.Parse (levelNumber.name));
		}

	}

	//Set the current level number
	void SetCurrentLevel ()
	{
		for (int i = 1; i <= unlockedLevels; i++) {
			levels.GetChild (i - 1).GetChild (0).gameObject.SetActive (false);
		}
		// With unlockedLevels at 4, this highlights child index 3 and saves LevelId 4.
		levels.GetChild (unlockedLevels - 1).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("UI/GameMenu/" + levels.GetChild (unlockedLevels - 1).name + "_2");
		PlayerPrefs.SetInt ("LevelId", unlockedLevels);
	}

	public void OnAd1 ()
	{
		Application.OpenURL (ad1Link);
	}

	public void OnAd2 ()
	{
		Application.OpenURL (ad2Link);
	}
}
