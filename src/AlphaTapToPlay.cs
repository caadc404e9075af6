/*
 * Makes the material blink by lowering its alpha by 0.02 each frame down to zero, then raising it
 * back to one, over and over. Only one of the two flags is true at a time, and that flag picks the
 * direction.
 */
using UnityEngine;

public class AlphaTapToPlay : MonoBehaviour {

	private Color textureColor;
	private Material mat;

	private bool alpha0 = false;
	private bool alpha1 = true;

	private void Start () {
		textureColor = GetComponent<MeshRenderer> ().material.color;
		mat = GetComponent<MeshRenderer> ().material;
	}

	private void Update () {
		if (alpha1 == true) {
			textureColor.a -= 0.02f;

			if (textureColor.a <= 0) {
				alpha0 = true;
				alpha1 = false;
			}
		}

		if (alpha0 == true) {
			textureColor.a += 0.02f;
			if (textureColor.a >= 1) {
				alpha0 = false;
				alpha1 = true;
			}
		}

			// textureColor is a copy, so it must be written back to the material every frame for
			// the change to show.
			mat.color = textureColor;
	}
}
