/*
 * Slides this bar back and forth along x between -3.8 and 3.8 at speed units per second while stop
 * is false. The bar ends the round as a loss when bar2 leaves its trigger before isWin is set.
 */
using UnityEngine;

public class Bar1Moving : MonoBehaviour {

	public GameObject bar2;
	public GameObject failBanner;
	public Timer8 timer;

	public float speed;
	public float posX;
	public bool stop;
	public bool isWin;

	bool leftBorder;
	bool rightBorder;

	// Use this for initialization
	void Start () {
		speed = 1f;
		stop = true;
		leftBorder = false;
		rightBorder = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (stop == false) {
			// Before either edge is reached, both flags are false and the bar drifts right.
			if (transform.position.x < 3.8) {
				if (transform.position.x > -3.8 && rightBorder == false && leftBorder == false) {
					posX += Time.deltaTime * speed;
				}
			}
			// Passing an edge flips the flags, and the set flag keeps the bar moving back until it
			// passes the opposite edge.
			if (transform.position.x > 3.8) {
				leftBorder = false;
				rightBorder = true;
			}
		
			if (rightBorder == true) {
				posX -= Time.deltaTime * speed;
			}
			if (transform.position.x < -3.8) {
				leftBorder = true; 
				rightBorder = false;
			}
			if (leftBorder == true) {
				posX += Time.deltaTime * speed;
			}
			transform.position = new Vector3 (posX, transform.position.y, transform.position.z);
		}
	}

	void OnTriggerExit2D(Collider2D collider) {
		if (collider.gameObject == bar2 && isWin != true) {
			timer.isLose = true;
			timer.gameLose = true;
			GameObject.FindObjectOfType<Touch8> ().GetComponent<Touch8> ().isTouched = false;
			failBanner.SetActive (true);
			failBanner.GetComponent<EndGameBanner> ().gameOver = true;
			stop = true;
			Load.failCount++;
		}
	}
}
