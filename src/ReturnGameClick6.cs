/*
 * Retry button for the catching game. A press plays the click and the press animation; dragging
 * off cancels it. Releasing on the button plays nextDown and waits for it to finish. Below level
 * 4, the fail banner is reset and hidden and GameTimer6.Start replays the round. After all levels,
 * Load.level returns to 1 and the game loads scene 0 with the tutorial flag if the saved scene is
 * 7, otherwise scene 7.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class ReturnGameClick6 : MonoBehaviour {

	public GameObject failBanner;
	public LevelController6 levelController;
	public GameTimer6 gameTimer;

	public AudioClip clickSound;
	AudioSource source;

	bool isClick;
	Animation anim;

	void Start() {
		anim = GetComponent<Animation> ();
		 source = GetComponent<AudioSource> ();
	}

	void OnMouseDown() {
		source.PlayOneShot (clickSound);
		anim.Play ("nextButtonAnim");
		// isClick lets only a press that began here and stayed on the button act on release.
		isClick = true;
	}

	void OnMouseExit() {
		if (isClick == true) {
			anim.Play ("nextDown");
			isClick = false;
		}
	}

	void OnMouseUp() {
		if(isClick == true) {
			isClick = false;
			anim.Play ("nextDown");
			StartCoroutine (WaitAnimation ());
		}
	}

	IEnumerator WaitAnimation() {
		// Waits the length of the nextDown clip so the restart follows the animation.
		yield return new WaitForSeconds (anim ["nextDown"].length);
		if(Load.level < 4) {
			failBanner.GetComponent<EndGameBanner> ().reloadPositionAndAlpha ();
			failBanner.SetActive (false);
			gameTimer.Start ();
			gameTimer.gameLose = false;
		} else {
			Load.level = 1;
			if (Load.sceneFromPlayerPrefs == 7) {
				Load.viewTutorial = true;
				UnityEngine.SceneManagement.SceneManager.LoadScene (0);
			} else {
				UnityEngine.SceneManagement.SceneManager.LoadScene (7);
			}
		}
	}
}
