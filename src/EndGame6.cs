/*
 * Ends the round as a loss unless isWin is already set. It stops the timer bar and the spawning,
 * shows the fail banner, destroys every item tagged CandyAndFish and counts one more failure.
 */
using UnityEngine;

public class EndGame6 : MonoBehaviour {

	public GameTimer6 gameTimer;
	public GameObject failBanner;
	public LevelController6 levelController;
	public bool isWin;

	GameObject[] candyAndFish;

	public void gameOver() {
		if (isWin == false) {
			gameTimer.isLose = true;
			levelController.stopShot = true;
			levelController.timer2 = 0f;
			failBanner.SetActive (true);
			failBanner.GetComponent<EndGameBanner> ().gameOver = true;

			gameTimer.gameLose = true;
			candyAndFish = GameObject.FindGameObjectsWithTag ("CandyAndFish");			
			for (int i = 0; i < candyAndFish.Length; i++) {
				Destroy (candyAndFish [i].gameObject);
			}
			Load.failCount++;
		}
	}

}
