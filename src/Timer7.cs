/*
 * Times one run of the running game. Start, which ReturnGameClick7 calls again to replay, applies
 * sound and language, picks the level, refills the bar and resets the distance and the speed on
 * TouchController. Update shows Go after 1 s, starts the track, then drains the bar. An empty bar
 * before WayMoving reports 100 m is a loss: the track stops, the fail banner appears and failCount
 * rises. WayMoving sets isWin and gameLose when it wins.
 */
using UnityEngine;

public class Timer7 : MonoBehaviour {

	public GameObject timerBar;
	public GameObject failBanner;
	public TextMesh startedText;

	public float time;
	/// <summary>
	/// While true the bar stops draining; WayMoving sets it on a win.
	/// </summary>
	public bool gameLose = true;
	public bool isWin;

	int level;

	float startTime;

	bool gameWin;
	bool time1;

	int winDistance;

	// Use this for initialization
	public void Start () {
		soundController ();

		//choose level
		if (Load.sceneFromPlayerPrefs == UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex) {
			level = Load.levelFromPlayerPrefs;
			Load.level = Load.levelFromPlayerPrefs;
		} else {
			level = Load.level;
		}



		timerBar.GetComponent<RectTransform> ().sizeDelta = new Vector2 (GetComponent<RectTransform> ().sizeDelta.x, timerBar.GetComponent<RectTransform> ().sizeDelta.y);
		timerBar.transform.localScale = new Vector3 (1f, 1f, 1f);

		// This default of 10 s is replaced below for levels 1 to 3.
		time = 10f;
		// Resets the run on every Start, including restarts: distance 0, its label, and base speed
		// 1.
		GameObject.Find ("TouchController").GetComponent<WayMoving> ().distance = 0;
		GameObject.Find ("TouchController").GetComponent<WayMoving> ().debugText2.text = "0/100 m.";
		GameObject.Find ("TouchController").GetComponent<TouchController7> ().speed = 1f;

		winDistance = 100;

		if (Load.language == 1) {
			SmartLocalization.LanguageManager.Instance.ChangeLanguage("en");
		} else {
			SmartLocalization.LanguageManager.Instance.ChangeLanguage("ru");
		}

		LocalizationScript[] localObjects = FindObjectsOfType<LocalizationScript>();
		for (int i = 0; i < localObjects.Length; i++) {
			localObjects [i].setLocalization ();
		}

		// Easier levels get more time here: 30, 20 or 15 s.
		if (level == 1) {
			startedText.text = SmartLocalization.LanguageManager.Instance.GetTextValue ("Easy");
			time = 30f;
		} if (level == 2) {
			startedText.text = SmartLocalization.LanguageManager.Instance.GetTextValue ("Medium");
			time = 20f;
		} if (level == 3) {
			startedText.text = SmartLocalization.LanguageManager.Instance.GetTextValue ("Hard");
			time = 15f;
		} if (level == 4) {
			// Level 4 means all three levels are done. The game goes to scene 0 with the tutorial
			// flag if the saved scene is 8, otherwise to scene 8; the rest of Start still runs.
			if (Load.sceneFromPlayerPrefs == 8) {
				Load.viewTutorial = true;
				UnityEngine.SceneManagement.SceneManager.LoadScene (0);
			} else {
				UnityEngine.SceneManagement.SceneManager.LoadScene (8);
			}
		}


		startTime = 2f;
		time1 = false;
		gameWin = false;

		gameLose = false;
		isWin = false;

		// Clears WayMoving's loss flag so reaching 100 m can win again.
		GameObject.Find ("TouchController").GetComponent<WayMoving> ().isLose = false;
	}
	
	// Update is called once per frame
	void Update () {

		if (startTime > 0) {
			startTime -= Time.deltaTime;	
		} 

		if (startTime <= 1f ) {
			if (time1 == false) {
				time1 = true;
				startedText.text = SmartLocalization.LanguageManager.Instance.GetTextValue ("Go");
				// Starts the track moving once 1 s of the 2 s countdown has passed.
				GameObject.Find ("TouchController").GetComponent<WayMoving> ().stop = false;
			}

			if (gameLose == false) {
				if (timerBar.transform.localScale.x > 0) {
					timerBar.transform.localScale -= new Vector3 (Time.deltaTime / time, 0f, 0f); 
				} 
			}
		} 
		// An empty bar before a win is a loss; gameWin makes this fire once per Start even though
		// the bar stays empty.
		if (timerBar.transform.localScale.x <= 0 && gameWin == false && isWin == false) {
			gameWin = true;
			GameObject.Find ("TouchController").GetComponent<WayMoving> ().isLose = true;
			GameObject.Find ("TouchController").GetComponent<WayMoving> ().stop = true;
			failBanner.SetActive (true);
			failBanner.GetComponent<EndGameBanner> ().gameOver = true;
			Load.failCount++;
		}

		if (startTime <= 0.1f && startTime > 0f) {
			startedText.text = string.Empty;
		}
	}

	/// <summary>
	/// Sets every AudioSource to full volume or to mute from Load.isSound; the one on the object
	/// named Sound is set to 0.3 either way.
	/// </summary>
	void soundController() {
		print (Load.isMusic);
		print (Load.isSound);
		AudioSource[] audios = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		if (Load.isSound == true) {
			foreach (AudioSource audio in audios) {
				audio.volume = 1f;
			}
			GameObject.Find ("Sound").GetComponent<AudioSource> ().volume = 0.3f;
		}  else {
			foreach (AudioSource audio in audios) {
				audio.volume = 0f;
			}
			GameObject.Find ("Sound").GetComponent<AudioSource> ().volume = 0.3f;
		}
	}
}
