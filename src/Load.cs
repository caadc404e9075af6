using UnityEngine;
using SmartLocalization;

/// <summary>
/// The menu's start (scene 0) and the state every scene reads. Restores the saved progress and
/// language, and opens the level menu when the player comes back from a game.
/// </summary>
public class Load : MonoBehaviour {

	public static int level = 1;
	public static int failCount;
	public static int sceneFromPlayerPrefs;
	public static int levelFromPlayerPrefs;
	// 1 is English and 2 is Russian.
	public static int language = 1;
	public static int tutorial;
	public static bool isSound = true;
	public static bool isMusic = true;
	public static bool backMenu;
	public static bool viewTutorial;
	public static bool pril1 = false;

	public Camera camera1;
	public Camera camera2;
	public ButtonLanguage buttonLanguage;

	void Start () {
		sceneFromPlayerPrefs = PlayerPrefs.GetInt ("scene", 1);
		levelFromPlayerPrefs = PlayerPrefs.GetInt ("level", 1);
		language = PlayerPrefs.GetInt ("language", 1);
		level = 1;

		if (language == 1) {
			LanguageManager.Instance.ChangeLanguage ("en");
		} else {
			LanguageManager.Instance.ChangeLanguage ("ru");
		}
		LocalizationScript[] texts = FindObjectsOfType<LocalizationScript> ();
		for (int i = 0; i < texts.Length; i++) {
			texts[i].setLocalization ();
		}
		buttonLanguage.changeButton (language);

		// Every game up to the saved one opens from its button.
		StarterLevels.sceneLevel = sceneFromPlayerPrefs;
		tutorial = sceneFromPlayerPrefs + 1;
		StarterLevels[] levels = FindObjectsOfType<StarterLevels> ();
		for (int i = 0; i < levels.Length; i++) {
			levels[i].reload ();
		}

		if (backMenu || viewTutorial) {
			backMenu = false;
			viewTutorial = false;
			showLevels ();
		}
	}

	void OnMouseDown () {
		showLevels ();
	}

	void showLevels () {
		camera1.enabled = false;
		camera2.enabled = true;
	}
}
