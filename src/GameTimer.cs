/*
 * Runs a level's countdown. Start sets the language, refreshes localized texts, and picks a
 * duration by level (16, 21 or 25 seconds). It also resets the timer bar to full scale and clears
 * the round's flags. Start runs when the scene loads and again from LevelController.StartNewLevel.
 * In Update, a short lead-in counts down, then "Go" appears, the twelve drugs are released once,
 * and the bar shrinks. When the bar empties before a win, drugs freeze, box1 is marked lost, the
 * fail banner shows and Load.failCount rises.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SmartLocalization;

public class GameTimer : MonoBehaviour
{
		public GameObject timerBar;
		public GameObject failBanner;
		public TextMesh startedText;
		public LevelController levelController;


		public float time;
		public bool gameWin = false;
		public bool isWin = false;

		private GameObject boxTrigger;
		private float timer;
	
		private bool time1 = false;
	
		private int level;
		private bool gameLose = false;
	
		private float startTime = 5f;
	
		public void Start ()
		{
				// Reads Load.level directly; StartNewLevel copies the saved level into Load.level
				// first, so both agree in the saved scene.
				level = Load.level;

				timerBar.GetComponent<RectTransform> ().sizeDelta = new Vector2 (GetComponent<RectTransform> ().sizeDelta.x, timerBar.GetComponent<RectTransform> ().sizeDelta.y);

				timerBar.transform.localScale = new Vector3 (1F, 1F, 1F);
				// Language 1 selects "en"; every other value selects "ru".
				if (Load.language == 1) {
						LanguageManager.Instance.ChangeLanguage ("en");
				} else {
						LanguageManager.Instance.ChangeLanguage ("ru");
				}
				LocalizationScript[] allObjectsWithLocalization = FindObjectsOfType (typeof(LocalizationScript)) as LocalizationScript[];
				for (int i=0; i<allObjectsWithLocalization.Length; i++) {
						allObjectsWithLocalization [i].setLocalization ();
				}

	

				if (level == 1) {
						startedText.text = LanguageManager.Instance.GetTextValue ("Easy");
						time = 16f;
				}
				if (level == 2) {
						startedText.text = LanguageManager.Instance.GetTextValue ("Medium");
						time = 21f;
				}
				if (level == 3) {
						startedText.text = LanguageManager.Instance.GetTextValue ("Hard");
						time = 25f;
				}

				boxTrigger = GameObject.Find ("box1");
				boxTrigger.GetComponent<BoxTrigger> ().isLose = false;
				// The lead-in is 2 seconds; "Go" appears when it falls to 1, so play starts about
				// one second after Start.
				startTime = 2f;

				time1 = false;

				gameLose = false;
				isWin = false;
		}
	
		private void Update ()
		{
				if (startTime > 0)
						startTime -= Time.deltaTime;	
				if (startTime <= 1) {
						if (!time1) {
								time1 = true;
								startedText.text = LanguageManager.Instance.GetTextValue ("Go");
								// Assumes levelController.drugs holds at least 12 entries.
								for (int i = 0; i < 12; i++) {
										levelController.drugs [i].GetComponent<Rigidbody2D> ().constraints = RigidbodyConstraints2D.None;
								}
								
						}
						if (!gameWin) {
								if (timerBar.transform.localScale.x > 0) {
										// Example: with time 16 the bar loses 1/16 of its width
										// per second, emptying in 16 seconds. Setting gameWin
										// stops the shrinking.
										timerBar.transform.localScale -= new Vector3 (Time.deltaTime / time, 0, 0);
								}
						}
				}
				// gameLose makes this block run once per round, and isWin blocks it after a win.
				if (timerBar.transform.localScale.x <= 0 && !gameLose && !isWin) {
						boxTrigger.GetComponent<BoxTrigger> ().isLose = true;
						gameLose = true;
						for (int i = 0; i < 12; i++) {
								levelController.drugs [i].GetComponent<Rigidbody2D> ().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
						}
						failBanner.SetActive (true);
						failBanner.GetComponent<EndGameBanner> ().gameOver = true;
						Load.failCount++;
				}
				// Clears the "Go" text once the lead-in is within 0.1 seconds of ending.
				if (startTime <= 0.1f && startTime > 0) {
						startedText.text = string.Empty;
				}
		}
}
