/*
 * Ends the round as lost when Ketchup or Mayo enters this trigger, unless Timer9 already reports a
 * win. It marks the loss on the timer, shows the fail banner, stops the camera and both movers,
 * and adds one to Load.failCount.
 */
using UnityEngine;

public class LoafTrigger : MonoBehaviour {

	public GameObject failBanner;
	public Timer9 timer;

	private GameObject ketchup;
	private GameObject mayo;

	private void Start () {
		ketchup = GameObject.Find ("Ketchup");
		mayo = GameObject.Find ("Mayo");
	}
		
    private void OnTriggerEnter2D(Collider2D collider) {
		if (collider.gameObject == GameObject.Find ("Ketchup") || collider.gameObject == GameObject.Find ("Mayo")) {			//если ketchup или mayo попали в объект
			// The isWin check keeps a collision that arrives after the timer has emptied from
			// turning a win into a loss.
			if (timer.GetComponent<Timer9>().isWin == false) {
				timer.GetComponent<Timer9>().isLose = true;
				timer.gameLose = true;
				failBanner.SetActive (true);
				failBanner.GetComponent<EndGameBanner> ().gameOver = true;

				Camera.main.GetComponent<CameraGame9>().stopCamera = true;

				ketchup.GetComponent<KetchupMoving> ().stopMoving = true;
				mayo.GetComponent<KetchupMoving> ().stopMoving = true;

				Load.failCount++;
			}
		}
    }
}
