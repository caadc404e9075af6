/*
 * Runs one round of the bar scene. Start reads the level, resets the timer bar, both bars and the
 * touch object, applies the language and sets bar1's speed. Update counts down a two-second start
 * delay, releases bar1 at "Go" and shrinks the timer bar over time seconds. A bar that empties
 * while isLose is false wins the round: the success banner shows, Load.level advances and saved
 * progress is updated. Start is public, so it can be called again to restart.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.SceneManagement;

public class Timer8 : MonoBehaviour {

	public GameObject timerBar;
	public GameObject successBanner;
	public GameObject bar1;
	public GameObject bar2;
	public GameObject touch;
	public TextMesh startedText;
	/// <summary>
	/// The number of seconds the timer bar takes to empty once running. Start always sets it to 10.
	/// </summary>
	public float time;
	/// <summary>
	/// Cleared by Start. While it is true, Update cannot declare a win.
	/// </summary>
	public bool isLose;

	private int level;
	private float startTime;
	private bool gameWin = false;
	/// <summary>
	/// Guards the one-time "Go" step so that it runs on a single frame.
	/// </summary>
	private bool time1;
	private int winDistance;


	public bool gameLose = true;


	public void Start () {
		soundController();
		
		// If this scene is the one saved in prefs, the saved level is used and copied into
		// Load.level. Otherwise the running Load.level is kept.
		if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene ().buildIndex) {
			level = Load.levelFromPlayerPrefs;
			Load.level = Load.levelFromPlayerPrefs;				//записать в бегунок уровень игры
		} 
		else {
			level = Load.level;			
		}

		// The bar takes this object's width and is brought back to full scale, so every round
		// starts with a full timer.
		timerBar.GetComponent<RectTransform> ().sizeDelta = new Vector2 (GetComponent<RectTransform>().sizeDelta.x, timerBar.GetComponent<RectTransform>().sizeDelta.y);
		timerBar.transform.localScale = new Vector3 (1, 1, 1);

		// Both bars and the touch object return to x 0, and bar1's posX is reset with them, so a
		// restarted round starts centred.
		bar1.transform.position = new Vector3 (0, bar1.transform.position.y, -1);
		bar2.transform.position = new Vector3 (0, bar2.transform.position.y, -2);
		bar1.GetComponent<Bar1Moving> ().posX = 0;
		touch.transform.position = new Vector3 (0, touch.transform.position.y, -1);

		time = 10;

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

		// Levels 1, 2 and 3 set bar1's speed to 1, 2 and 4.5. Any other level leaves the text and
		// the speed as they were.
		if (level == 1) {				//легкий уровень
			startedText.text = LanguageManager.Instance.GetTextValue("Easy");
			bar1.GetComponent<Bar1Moving> ().speed = 1;
		}
		if (level == 2) {				//средний уровень
			startedText.text = LanguageManager.Instance.GetTextValue("Medium");
			bar1.GetComponent<Bar1Moving> ().speed = 2;
		}
		if (level == 3) {				//сложный уровень
			startedText.text = LanguageManager.Instance.GetTextValue("Hard");
			bar1.GetComponent<Bar1Moving> ().speed = 4.5f;
		}
		// Level 4 means the scene's three levels are done. Both branches load scene 0, and
		// viewTutorial is set only when the saved scene is 9.
		if (level == 4) {
			if (Load.sceneFromPlayerPrefs == 9) {
				Load.viewTutorial = true;
				SceneManager.LoadScene (0);
			}
			else
				SceneManager.LoadScene (0);
		}
		
		// Because "Go" fires at startTime 1, the level name shows for about one second first,
		// about 60 frames at 60 fps.
		startTime = 2;
		time1 = false;
		gameWin = false; 
		gameLose = false;
		isLose = false;

		bar1.GetComponent<Bar1Moving>().isWin = false;
	}

	void Update () {
		if (startTime > 0) {
			startTime -= Time.deltaTime;							//уменьшение стартового времени игры
		}

		if (startTime <= 1) {
			if (time1 == false) {
				time1 = true;											//однократная инициализация момента начала игры (Go)
				startedText.text = LanguageManager.Instance.GetTextValue ("Go");
				bar1.GetComponent<Bar1Moving> ().stop = false;
			}

			if (gameLose == false) {
				if (timerBar.transform.localScale.x > 0) {
					// Each frame removes deltaTime/time from the scale. With time 10 at 60 fps
					// that is about 0.00167 per frame, so the bar empties after about 600 frames.
					timerBar.transform.localScale -= new Vector3(Time.deltaTime / time, 0, 0);
				}
			}
		}

		// gameWin makes this block run once per round, and isLose keeps it from running after a
		// loss.
		if (timerBar.transform.localScale.x <= 0 && gameWin == false && isLose == false) {
			bar1.GetComponent<Bar1Moving>().isWin = true;
			gameWin = true;
			bar1.GetComponent<Bar1Moving>().stop = true;

			successBanner.SetActive (true);
			successBanner.GetComponent<EndGameBanner> ().gameOver = true;
		
			// Load.level always advances, but PlayerPrefs change only when this scene is the saved
			// one, so replaying an earlier scene leaves saved progress alone.
			Load.level++;
			Load.failCount = 0;

			if (Load.level < 4) {													//next level 
				if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex) {
		 			Load.levelFromPlayerPrefs++;
					PlayerPrefs.SetInt ("level", Load.levelFromPlayerPrefs);
					PlayerPrefs.Save ();
				}
			}

			// Finishing level 3 brings Load.level to 4. The saved scene moves on and the saved
			// level resets to 1, and "scene" is written as 9.
			if (Load.level == 4) {													//the last level => next scene
				if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex) {
					print("save scene in prefs true");
					Load.sceneFromPlayerPrefs++;
					Load.levelFromPlayerPrefs = 1; 
					PlayerPrefs.SetInt ("level", 1);
					PlayerPrefs.SetInt ("scene", 9);
					PlayerPrefs.Save ();
				}


			}
		}

		// startTime stops dropping once it reaches zero or below, so the start text is cleared on
		// a frame that lands between 0 and 0.1.
		if (startTime <= 0.1f && startTime > 0) {
			startedText.text = string.Empty;
		}
	}


	/// <summary>
	/// When Load.isSound is on, every AudioSource found at this moment gets volume 1, and when it
	/// is off, volume 0. In both cases the source on the object named "Sound" is then set to 0.3.
	/// </summary>
	private void soundController() {
		print (Load.isMusic);
		print(Load.isSound);
		AudioSource[] allAudioSources =  GameObject.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];

		if (Load.isSound) {
			foreach (AudioSource audioS in allAudioSources) {
				audioS.volume = 1;					//full звук
			}
			GameObject.Find ("Sound").GetComponent<AudioSource> ().volume = 0.3f;	// звук смоих кликов по кнопке

		} else {
			foreach (AudioSource audioS in allAudioSources) {
				audioS.volume = 0;					//no звук
			}

			GameObject.Find ("Sound").GetComponent<AudioSource> ().volume = 0.3f;	// звук смоих кликов по кнопке
		}
	}
}
