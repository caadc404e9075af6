/*
 * Runs one timed round of the catching game. Start, which ReturnGameClick6 calls again to replay,
 * picks the level, applies the language, sets the round length, and resets the flags and the 2 s
 * countdown. Update shows Go after 1 s, lets LevelController6 spawn, then drains the timer bar. An
 * empty bar with no loss counts as a win: the success banner is shown, the items are cleared and
 * progress is saved.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SmartLocalization;

public class GameTimer6 : MonoBehaviour {

	public GameObject timerBar;
	public GameObject successBanner;
	public TextMesh startedText;
	public LevelController6 levelController;

	public float time;
	public bool gameLose;
	public bool isLose;

	bool gameWin;

	float timer;
	float startTime;
	bool time1;

	int level;

	GameObject[] candyAndFish;

	public void Start() {
		//choose level
		if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex) {
			level = Load.levelFromPlayerPrefs;
			Load.level = Load.levelFromPlayerPrefs;
		} else {
			level = Load.level;
		}


		// Matches the bar's width to this object's width and refills the bar; an x scale of 1
		// means full.
		timerBar.GetComponent<RectTransform> ().sizeDelta = new Vector2 (GetComponent<RectTransform> ().sizeDelta.x, timerBar.GetComponent<RectTransform> ().sizeDelta.y);
		timerBar.transform.localScale = new Vector3 (1f, 1f, 1f);


		if (Load.language == 1) {
			LanguageManager.Instance.ChangeLanguage("en");
		} else {
			LanguageManager.Instance.ChangeLanguage("ru");
		}

		LocalizationScript[] localObjects = FindObjectsOfType<LocalizationScript>();
		for (int i = 0; i < localObjects.Length; i++) {
			localObjects [i].setLocalization ();
		}


		// Harder levels last longer: 10, 20 or 30 s. Any other level leaves time and the start
		// text unchanged.
		if (level == 1) {
			startedText.text = LanguageManager.Instance.GetTextValue ("Easy");
			time = 10f;
		} if (level == 2) {
			startedText.text = LanguageManager.Instance.GetTextValue ("Medium");
			time = 20f;
		} if (level == 3) {
			startedText.text = LanguageManager.Instance.GetTextValue ("Hard");
			time = 30f;
		}

		startTime = 2f;
		time1 = false;
		gameWin = false;

		gameLose = false;
		isLose = false;

		GameObject.Find ("EndGame").GetComponent<EndGame6> ().isWin = false;
	}

	void Update () {


		if (startTime > 0) {
			startTime -= Time.deltaTime;	
		} 

		// startTime counts down from 2, so Go appears and spawning starts 1 s after Start.
		if (startTime <= 1f ) {
			if (time1 == false) {
				time1 = true;
				startedText.text = LanguageManager.Instance.GetTextValue ("Go");
				levelController.stopShot = false;
			}

			if (gameLose == false) {
				if (timerBar.transform.localScale.x > 0) {
					// Shrinks by deltaTime/time each frame, so with time 20 a full bar empties in
					// about 20 s.
					timerBar.transform.localScale -= new Vector3 (Time.deltaTime / time, 0f, 0f); 
				} 
			}
		} 
		// Runs once per Start because gameWin is then set; isLose, set by EndGame6, blocks the
		// win.
		if (timerBar.transform.localScale.x <= 0 && gameWin == false && isLose == false) {
			GameObject.Find ("EndGame").GetComponent<EndGame6> ().isWin = true;
			gameWin = true;
			successBanner.SetActive (true);
			successBanner.GetComponent<EndGameBanner> ().gameOver = true;
			candyAndFish = GameObject.FindGameObjectsWithTag ("CandyAndFish");			
			for (int i = 0; i < candyAndFish.Length; i++) {
				Destroy (candyAndFish [i].gameObject);
			}

			//next level
			Load.level++;
			Load.failCount = 0;
			// Levels 1 to 3 are played in turn. Reaching 4 moves saved progress on by one scene,
			// with 7 written to prefs.
			if (Load.level < 4) {
				if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex) {
					Load.levelFromPlayerPrefs++;
					PlayerPrefs.SetInt ("level", Load.levelFromPlayerPrefs);
					PlayerPrefs.Save ();
				}
			} 
			//next scene
			if (Load.level == 4) {
				if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex) {
					print ("save scene in prefs true");

					Load.sceneFromPlayerPrefs++;
					Load.levelFromPlayerPrefs = 1;
					PlayerPrefs.SetInt ("level", 1);
					PlayerPrefs.SetInt ("scene", 7);
					PlayerPrefs.Save ();
				}
			}

			levelController.stopShot = true;
			levelController.timer2 = 0f;
		}

		// Clears the Go text in the last 0.1 s of the countdown.
		if (startTime <= 0.1f && startTime > 0f) {
			startedText.text = string.Empty;
		}

	} 	
}
