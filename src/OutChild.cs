/*
 * A candy entering this zone ends the game as a loss, and any object leaving the zone is
 * destroyed.
 */
using UnityEngine;

public class OutChild : MonoBehaviour {

	public EndGame6 endGame;

	void OnTriggerEnter2D(Collider2D collider) {
		if (collider.gameObject.name == "Candy(Clone)") {
			endGame.gameOver ();
		}
	}

	void OnTriggerExit2D(Collider2D collider) {
		Destroy (collider.gameObject);
	}
}
