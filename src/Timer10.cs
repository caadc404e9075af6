/*
 * Countdown for the shaking game, fixed at 10 seconds. Start resolves the level, applies the
 * language and refreshes localized texts. It resets the timer bar to full and sets Shaker's drain
 * speed by level, emptying Shaker's bar. Start runs when the scene loads and again from
 * ReturnGameClick10. Update waits out a 2-second lead-in, shows "Go" and plays the zzz animation
 * once, then shrinks the bar until Shaker sets gameLose on a win. When the bar empties before a
 * win, Shaker is marked lost, zzz stops, the fail banner shows and Load.failCount rises.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using SmartLocalization;

public class Timer10 : MonoBehaviour {
		public GameObject timerBar;
		public GameObject  failBanner;
		public TextMesh startedText;
		public float time;
		public GameObject shaker;
		/// <summary>
		/// Starts true but Start sets it false; Shaker sets it true again to freeze the bar after a
		/// win.
		/// </summary>
		public bool gameLose = true;
		public bool isWin = false;
		public GameObject  eyes;
		public GameObject zzz;
		private int level;
		private float startTime = 0f;
		/// <summary>
		/// Guards the fail block so it runs once per round.
		/// </summary>
		private bool gameWin = false;
		private bool time1 = false;
	// Use this for initialization
	public void Start () {
		if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene ().buildIndex) {
			level = Load.levelFromPlayerPrefs;
			Load.level = Load.levelFromPlayerPrefs;
		} else {
			level = Load.level;
		}
		if (Load.language == 1) {
			LanguageManager.Instance.ChangeLanguage ("en");
		} else {
			LanguageManager.Instance.ChangeLanguage ("ru");
		}

		LocalizationScript[] allObjectsWithLocalization = FindObjectsOfType (typeof(LocalizationScript)) as LocalizationScript[];
		for (int i=0; i<allObjectsWithLocalization.Length; i++) {
			allObjectsWithLocalization [i].setLocalization ();
		}

		timerBar.GetComponent<RectTransform>().sizeDelta = new Vector2(GetComponent<RectTransform>().sizeDelta.x, timerBar.GetComponent<RectTransform>().sizeDelta.y);
		timerBar.transform.localScale = new Vector3 (1F, 1F, 1F);

		time = 10f;
				if (level == 1) {
							startedText.text = LanguageManager.Instance.GetTextValue ("Easy");
							// Speed is the seconds an untouched full bar would take to drain: 3.1
							// at level 1, 2.5 at level 2, 2 at level 3.
							shaker.GetComponent<Shaker> ().speed = 3.1f;
				}
				if (level == 2) {
				startedText.text = LanguageManager.Instance.GetTextValue ("Medium");
				shaker.GetComponent<Shaker> ().speed = 2.5f;
				}
				if (level == 3) {
				startedText.text = LanguageManager.Instance.GetTextValue ("Hard");
				shaker.GetComponent<Shaker> ().speed = 2f;
				}

				startTime = 2f;

				time1 = false;
				gameWin = false;
				gameLose = false;
				isWin = false;

			shaker.GetComponent<Shaker>().gameOver = false;
			// Resetting Shaker's progress to 0 also pauses its drain until the player shakes.
			shaker.GetComponent<Shaker>().progressBar.transform.localScale = new Vector3(0, 1, 1);
			shaker.GetComponent<Shaker>().isLose = false;
		eyes.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		if(startTime > 0)
				startTime -= Time.deltaTime;	
		if (startTime <= 1) {
			if(!time1){
				time1 = true;
				startedText.text = LanguageManager.Instance.GetTextValue ("Go");
				zzz.GetComponent<Animation>().Play();
			}
			if (!gameLose) {
				if(timerBar.transform.localScale.x > 0){
					// Example: with time 10 the bar loses a tenth of its width per second,
					// emptying 10 seconds after "Go".
					timerBar.transform.localScale -= new Vector3(Time.deltaTime/ time,0,0);
				}
			}
		}
		if (timerBar.transform.localScale.x <= 0 && !gameWin && !isWin)
		{
			shaker.GetComponent<Shaker>().isLose = true;
			gameWin = true;
				zzz.GetComponent<Animation>().Stop();
			failBanner.SetActive (true);
			failBanner.GetComponent<EndGameBanner>().gameOver = true;
			Load.failCount++;
		}
		// Clears the "Go" text in the last 0.1 seconds of the lead-in.
		if (startTime <= 0.1f && startTime  > 0) {
			startedText.text = string.Empty;
		}
	}
}
