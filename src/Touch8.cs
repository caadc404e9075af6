/*
 * Holds isTouched true from a press on this collider until release. TouchController8 reads it
 * every frame.
 */
using UnityEngine;

public class Touch8 : MonoBehaviour {

	public bool isTouched = false;

	private void OnMouseDown() {
		isTouched = true;
	}

	private void OnMouseUp() {
		isTouched = false;
	}
}
