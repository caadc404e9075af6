/*
 * The retry button on the fail banner. On release it chooses the level: the saved one if this
 * scene is the saved scene, otherwise Load.level. After the release animation it resets and hides
 * the banner. Levels below 4 restart through timer.Start(), and higher levels load another scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ReturnGameClick9 : MonoBehaviour {

	public Timer9 timer;
	public GameObject failBanner;
	public AudioClip clickSound;
	private bool isClick;
	private Animation anim;
	private AudioSource source;
	private int level;

	private void Start () {
		anim = GetComponent <Animation> ();
		source = GetComponent<AudioSource> ();
	}

	private void OnMouseDown () {
		source.PlayOneShot (clickSound);
		anim.Play ("nextButtonAnim");
		isClick = true;
	}

	private void OnMouseExit () {
		if (isClick == true) {
			anim.Play ("nextDown");
			isClick = false;
		}
	}

	private void OnMouseUp () {
		if (isClick == true) {
			isClick = false;
			anim.Play ("nextDown");

			// level is fixed here, before the coroutine waits, and the coroutine uses that value.
			if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene ().buildIndex) {
				level = Load.levelFromPlayerPrefs;
				Load.level = Load.levelFromPlayerPrefs;				//записать в бегунок уровень игры
			} 
			else {
				level = Load.level;			
			}

			StartCoroutine (WaitAnimation ());
		}
	}

	IEnumerator WaitAnimation () {
		yield return new WaitForSeconds (anim ["nextDown"].length);
		failBanner.GetComponent<EndGameBanner> ().reloadPositionAndAlpha ();
		failBanner.SetActive (false);

		if (level < 4) {
			// Timer9.Start is public and redoes the whole setup: camera, positions, speeds, trails
			// and flags.
			timer.Start ();
		} 
		else {
			// At level 4 or above: if the saved scene is 4, viewTutorial is set and scene 0 is
			// loaded. Otherwise Load.level goes back to 1 and scene 4 is loaded.
			if (Load.sceneFromPlayerPrefs == 4) {
				Load.viewTutorial = true;
				SceneManager.LoadScene (0);
			} 
			else {
				Load.level = 1;
				SceneManager.LoadScene (4);

			}
		}
	}
}
