/*
 * A menu button that plays a click and a press animation on mouse down and plays "nextDown" on
 * release or when the pointer leaves. Only a release on the button switches the view from camera2
 * back to camera1, once that animation has finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BackMainMenu : MonoBehaviour {

	public Camera camera1;
	public Camera camera2;

	public AudioClip clickSound;
	private bool isClick;
	private AudioSource source;
	private Animation anim;

	private void Start () {
		source = GetComponent<AudioSource> ();
		anim = GetComponent <Animation> ();
	}

	private void OnMouseDown () {
		source.PlayOneShot (clickSound);
		anim.Play ("nextButtonAnim");
		isClick = true;
	}

	/// <summary>
	/// Moving off the button while pressed clears isClick, so the later OnMouseUp does nothing and
	/// the click is cancelled.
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
		// Waiting for the clip's length lets the release animation finish before the view changes.
		yield return new WaitForSeconds (anim ["nextDown"].length);
		camera2.enabled = false;
		camera1.enabled = true;
	}
}
