/*
 * Retry button for the running game: a press plays the click sound and the press animation, and
 * dragging off cancels it.
 */
using UnityEngine;
using System.Collections;

public class ReturnGameClick7 : MonoBehaviour {

	public Timer7 timer;
	public GameObject failBanner;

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
		isClick = true;
	}

	void OnMouseExit() {
		if (isClick == true) {
			anim.Play ("nextDown");
			isClick = false;
		}
	}

	/// <summary>
	/// Only a press that began on the button and stayed on it restarts.
	/// </summary>
	void OnMouseUp() {
		if(isClick == true) {
			isClick = false;
			anim.Play ("nextDown");
			StartCoroutine (WaitAnimation ());
		}
	}

	IEnumerator WaitAnimation() {
		// After the nextDown clip finishes, the fail banner is reset and hidden and Timer7.Start
		// replays the round.
		yield return new WaitForSeconds (anim ["nextDown"].length);
		failBanner.GetComponent<EndGameBanner> ().reloadPositionAndAlpha ();
		failBanner.SetActive (false);
		timer.Start ();
	}
}
