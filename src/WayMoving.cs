/*
 * While not stopped, spawns one track piece every 2/speed seconds and counts each piece as one
 * metre toward 100. At 100 m with no loss, it marks Timer7 won, stops itself, shows the success
 * banner, advances the level and saves progress.
 */
using UnityEngine;

public class WayMoving : MonoBehaviour {

	public GameObject way;
	public GameObject touchController;
	public GameObject successBanner;
	public TextMesh debugText2;
	public int distance;
	public bool stop ;
	public bool isLose;

	GameObject wayCopy;
	float timer;
	float speed;

	// Use this for initialization
	void Start () {
		speed = touchController.GetComponent<TouchController7> ().speed;
		stop = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (!stop) {
			// Reads speed every frame so boosts from TouchController7 take effect at once.
			speed = touchController.GetComponent<TouchController7> ().speed;

			timer += Time.deltaTime;
			// The interval shrinks with speed: speed 1 spawns every 2 s, speed 3 about every 0.67
			// s.
			if (timer >= 2f / speed) {
				timer = 0f;
				wayCopy = Instantiate (way);
				distance++;
			}

			debugText2.text = distance.ToString() + "/100 m.";

			// isLose, set by Timer7 when time runs out, blocks the win. Stop is set on the
			// WayMoving found on the object named TouchController, which ends further updates
			// there.
			if (distance >= 100 && isLose == false) {
				GameObject.Find ("Timer").GetComponent<Timer7> ().isWin = true;
				GameObject.Find ("Timer").GetComponent<Timer7> ().gameLose = true;
				GameObject.Find ("TouchController").GetComponent<WayMoving> ().stop = true;
				successBanner.SetActive (true);
				successBanner.GetComponent<EndGameBanner> ().gameOver = true;

				//next level
				Load.level++;
				Load.failCount = 0;
				// Levels 1 to 3 are played in turn. Reaching 4 moves saved progress on by one
				// scene, with 8 written to prefs.
				if (Load.level < 4) {
					if (Load.sceneFromPlayerPrefs == UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex) {
						Load.levelFromPlayerPrefs++;
						PlayerPrefs.SetInt ("level", Load.levelFromPlayerPrefs);
						PlayerPrefs.Save ();
					}
				} 
				//next scene
				if (Load.level == 4) {
					if (Load.sceneFromPlayerPrefs == UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex) {
						print ("save scene in prefs true");

						Load.sceneFromPlayerPrefs++;
						Load.levelFromPlayerPrefs = 1;
						PlayerPrefs.SetInt ("level", 1);
						PlayerPrefs.SetInt ("scene", 8);
						PlayerPrefs.Save ();
					}
				}
			}
		}
	}
}
