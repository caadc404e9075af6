/*
 * Runs one round of the Ketchup and Mayo scene. Start reads the level and moves the camera and
 * both movers to that level's x offset. It also clears their trails, sets their speed and opposite
 * courses, and resets the flags. Update counts down a two-second start delay, releases the camera
 * and movers at "Go" and shrinks the timer bar over 20 seconds. An empty bar wins unless
 * LoafTrigger has set isLose first. ReturnGameClick9 calls the public Start to restart a round.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.SceneManagement;

public class Timer9 : MonoBehaviour {

	public GameObject timerBar;
	public GameObject successBanner;
	public TextMesh startedText;
	public float time;
	/// <summary>
	/// Set by LoafTrigger on a loss. It stops the timer bar from shrinking.
	/// </summary>
	public bool gameLose;
	/// <summary>
	/// Set by LoafTrigger on a loss. It blocks the win check in Update.
	/// </summary>
	public bool isLose;
	/// <summary>
	/// Set when the bar empties. LoafTrigger reads it so that a later collision cannot count as a
	/// loss.
	/// </summary>
	public bool isWin;

	private GameObject ketchup;
	private GameObject mayo;
	private float timer;
	private float startTime;
	/// <summary>
	/// The x offset of the level's layout: 0, 32 or 64. The camera and both movers are shifted by
	/// it.
	/// </summary>
	private float cameraPosX;
	private bool time1;
	private bool gameWin = false;
	private int level;

	public void Start () {
		ketchup = GameObject.Find ("Ketchup");
		mayo = GameObject.Find ("Mayo");
		
		// If this scene is the one saved in prefs, the saved level is used and copied into
		// Load.level. Otherwise the running Load.level is kept.
		if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene ().buildIndex) {
			level = Load.levelFromPlayerPrefs;
			Load.level = Load.levelFromPlayerPrefs;				//записать в бегунок уровень игры
		} 
		else {
			level = Load.level;			
		}

		timerBar.GetComponent<RectTransform> ().sizeDelta = new Vector2 (GetComponent<RectTransform>().sizeDelta.x, timerBar.GetComponent<RectTransform>().sizeDelta.y);
		timerBar.transform.localScale = new Vector3 (1, 1, 1);

		// Twenty seconds of bar. At 60 fps each frame removes 1/1200 of the scale.
		time = 20;

		if (Load.language == 1) {
			LanguageManager.Instance.ChangeLanguage ("en");
		} 
		else {
			LanguageManager.Instance.ChangeLanguage ("ru");
 		}
		LocalizationScript[] texts = Object.FindObjectsOfType<LocalizationScript>();

		for ( int i = 0; i < texts.Length; i++ ) {
			texts[i].setLocalization();
		}

		// Levels 1, 2 and 3 use speeds 0.5, 0.7 and 1. Any other level keeps the earlier text,
		// speeds and cameraPosX.
		if (level == 1) {				//легкий уровень
			startedText.text = LanguageManager.Instance.GetTextValue("Easy");
			ketchup.GetComponent<KetchupMoving>().speed = 0.5f;
			mayo.GetComponent<KetchupMoving>().speed = 0.5f;
			cameraPosX = 0;
		}
		if (level == 2) {				//средний уровень
			startedText.text = LanguageManager.Instance.GetTextValue("Medium");
			ketchup.GetComponent<KetchupMoving>().speed = 0.7f;
			mayo.GetComponent<KetchupMoving>().speed = 0.7f;
			cameraPosX = 32;
		}
		if (level == 3) {				//сложный уровень
			startedText.text = LanguageManager.Instance.GetTextValue("Hard");
			ketchup.GetComponent<KetchupMoving>().speed = 1;
			mayo.GetComponent<KetchupMoving>().speed = 1;
			cameraPosX = 64;
		}

		Camera.main.transform.position = new Vector3(cameraPosX, 0, -10);

		// Example: level 2 puts the camera at (32, 0, -10), ketchup at (30.48, 1.25) and mayo at
		// (33.12, 2.16).
		ketchup.transform.position = new Vector3(-1.52f + cameraPosX, 1.25f, 0);																			//расположение ketchup
		mayo.transform.position = new Vector3(1.12f + cameraPosX, 2.16f, 0);																			//расположение mayo

		// Clearing the trails stops a restarted round from drawing on top of old points. Ketchup
		// starts drifting right (1) and mayo left (-1).
		ketchup.GetComponent<KetchupMoving>().removeLineRenderer ();
		ketchup.GetComponent<KetchupMoving>().course = 1;
		mayo.GetComponent<KetchupMoving>().removeLineRenderer ();
		mayo.GetComponent<KetchupMoving>().course = -1;
		
		
		
		startTime = 2;
		time1 = false;
		gameWin = false; 
		gameLose = false;
		isLose = false;
		isWin = false;
	}

	void Update () {
		if (startTime > 0) {
			startTime -= Time.deltaTime;							//уменьшение стартового времени игры
		}

		if (startTime <= 1) {
			if (time1 == false) {
				time1 = true;											//однократная инициализация момента начала игры (Go)
				startedText.text = LanguageManager.Instance.GetTextValue ("Go");
				// These three flags start everything moving together. Until this point the camera
				// and both movers stay still.
				Camera.main.GetComponent<CameraGame9>().stopCamera = false;
				ketchup.GetComponent<KetchupMoving> ().stopMoving = false;
				mayo.GetComponent<KetchupMoving> ().stopMoving = false;
			}

			if (gameLose == false) {
				if (timerBar.transform.localScale.x > 0) {
					timerBar.transform.localScale -= new Vector3(Time.deltaTime / time, 0, 0);
				}
			}
		}

		// gameWin makes this block run once per round. A win also freezes the camera and both
		// movers.
		if (timerBar.transform.localScale.x <= 0 && gameWin == false && isLose == false) {
			isWin = true;
			gameWin = true;

			successBanner.SetActive (true);
			successBanner.GetComponent<EndGameBanner> ().gameOver = true;

			Camera.main.GetComponent<CameraGame9>().stopCamera = true;
			ketchup.GetComponent<KetchupMoving> ().stopMoving = true;
			mayo.GetComponent<KetchupMoving> ().stopMoving = true;

			Load.level++;
			Load.failCount = 0;

			// Load.level always advances, but PlayerPrefs change only when this scene is the saved
			// one.
			if (Load.level < 4) {													//next level 
				if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex) {
		 			Load.levelFromPlayerPrefs++;
					PlayerPrefs.SetInt ("level", Load.levelFromPlayerPrefs);
					PlayerPrefs.Save ();
				}
			}

			// Finishing level 3 brings Load.level to 4. The saved scene moves on and the saved
			// level resets to 1, and "scene" is written as 4.
			if (Load.level == 4) {													//the last level => next scene
				if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex) {
					print("save scene in prefs true");
					Load.sceneFromPlayerPrefs++;
					Load.levelFromPlayerPrefs = 1; 
					PlayerPrefs.SetInt ("level", 1);
					PlayerPrefs.SetInt ("scene", 4);
					PlayerPrefs.Save ();
				}
			}
		}

		// The start text is cleared on a frame where startTime lands between 0 and 0.1.
		if (startTime <= 0.1f && startTime > 0) {
			startedText.text = string.Empty;
		}
	}
}
