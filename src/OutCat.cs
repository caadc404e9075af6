/*
 * A fish entering this zone ends the game as a loss, and any object leaving the zone is destroyed.
 */
using UnityEngine;

public class OutCat : MonoBehaviour {

	public EndGame6 endGame;

	void OnTriggerEnter2D(Collider2D collider) {
		if (collider.gameObject.name == "Fish(Clone)") {
			endGame.gameOver ();
		}
	}

	void OnTriggerExit2D(Collider2D collider) {
		Destroy (collider.gameObject);
	}
}
