/*
 * Opens the credits. After a release on the button and the "nextDown" clip, it sets
 * startAlphaChange on the dark background's DarkBackgroundAlpha and shows the credits object, the
 * reverse of what ButtonBackCredits does.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ButtonCredits : MonoBehaviour {

	public AudioClip clickSound;
	private bool isClick;
	private AudioSource source;
	private Animation anim;
	public GameObject credits;
	private DarkBackgroundAlpha darkBackground;

	private void Start () {
		source = GetComponent<AudioSource> ();
		anim = GetComponent <Animation> ();
		// Found by name at start, so the scene must hold an object named exactly "Dark Background"
		// that carries this component.
		darkBackground = GameObject.Find ("Dark Background").GetComponent<DarkBackgroundAlpha>();
	}

	private void OnMouseDown () {
		source.PlayOneShot (clickSound);
		anim.Play ("nextButtonAnim");
		isClick = true;
	}

	/// <summary>
	/// Leaving while pressed cancels the click, because OnMouseUp acts only while isClick is still
	/// true.
	/// </summary>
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
			StartCoroutine (WaitAnimation ());
		}
	}

	IEnumerator WaitAnimation () {
		yield return new WaitForSeconds (anim ["nextDown"].length);
		darkBackground.startAlphaChange = true;
		credits.SetActive (true);
	}
}
