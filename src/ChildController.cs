/*
 * Swaps the child's sprite between entry 0 (released) and entry 1 (pressed). On trigger contact it
 * destroys candy clones, and it destroys fish clones and calls gameOver.
 */
using UnityEngine;

public class ChildController : MonoBehaviour {
	public EndGame6 endGame;
	public Sprite[] spriteChild;

	public void changeSprite(bool change) {
		if (change == true) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = spriteChild [1];
		} else {
			gameObject.GetComponent<SpriteRenderer> ().sprite = spriteChild [0];
		}
	}

	void OnTriggerEnter2D(Collider2D collider) {
		if (collider.gameObject.name == "Candy(Clone)") {
			Destroy (collider.gameObject);
		}

		if (collider.gameObject.name == "Fish(Clone)") {
			Destroy (collider.gameObject);
			endGame.gameOver ();
		}
	}
}
