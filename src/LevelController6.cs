/*
 * While stopShot is false, spawns a fish or a candy at random gaps of 0.5 to 1.5 s on the right
 * side, under newSystemCoordinate. Once timer2 reaches 3 s, each spawn also adds one item on the
 * left. Each item is launched through EatControll.startMove. GameTimer6 and EndGame6 turn spawning
 * on and off. Start applies the sound setting.
 */
using UnityEngine;

public class LevelController6 : MonoBehaviour {

	public bool stopShot = true;

	/// <summary>
	/// Launch forces: the left vectors push right-side spawns up and left, and the right vector
	/// pushes left-side spawns up and right.
	/// </summary>
	Vector3 leftVector = new Vector3 (-10f, 10f, 0f);
	Vector3 rightVector = new Vector3 (10f, 10f, 0f);
	Vector3 leftVector2 = new Vector3 (-9f, 10f, 0f);
	Vector3 rightVector2 = new Vector3 (9f, 10f, 0f);

	public GameObject fish;
	public GameObject candy;

	public GameObject newSystemCoordinate;

	GameObject rightObject;
	GameObject leftObject;

	/// <summary>
	/// Accumulates play time; GameTimer6 and EndGame6 reset it to 0 when they stop spawning, so the
	/// left side waits 3 s again.
	/// </summary>
	public float timer2;
	float timer;
	float timerPull;
	int randomNumber;
	int randomAngle;

	void Start() {
		soundController ();
	}

	void Update () {
		if (stopShot == false) {
			timer += Time.deltaTime;
			timer2 += Time.deltaTime;

			// timerPull starts at 0, so the first item spawns on the first active frame.
			if (timer >= timerPull) {
				timer = 0f;
				timerPull = Random.Range (0.5f, 1.5f);
				// The integer Random.Range excludes its max, giving 0 or 1: fish or candy here,
				// and separately one of two launch spots.
				randomNumber = Random.Range (0, 2);
				if (randomNumber == 0) {
					rightObject = Instantiate (fish);
					// Parenting comes before localPosition, so the spawn point is in
					// newSystemCoordinate's space.
					rightObject.transform.SetParent (newSystemCoordinate.transform);
					randomAngle = Random.Range (0, 2);
					if (randomAngle == 0) {
						rightObject.GetComponent <EatControll> ().vectorShot = leftVector;
						// Spawns at x 9.24 get the -10 push; spawns at x 5 get the weaker -9 push.
						rightObject.transform.localPosition = new Vector3 (9.24f, -8f, 0f);
					} else {
						rightObject.GetComponent <EatControll> ().vectorShot = leftVector2;
						rightObject.transform.localPosition = new Vector3 (5f, -8f, 0f);
					}
					

				} else {
					rightObject = Instantiate (candy);
					rightObject.transform.SetParent(newSystemCoordinate.transform);
					randomAngle = Random.Range (0, 2);
					if (randomAngle == 0) {
						rightObject.GetComponent <EatControll> ().vectorShot = leftVector;
						rightObject.transform.localPosition = new Vector3 (9.24f, -8f, 0f);
					} else {
						rightObject.GetComponent <EatControll> ().vectorShot = leftVector2;
						rightObject.transform.localPosition = new Vector3 (5f, -8f, 0f);
					}
					
				}

				rightObject.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f);

				rightObject.GetComponent <EatControll> ().startMove ();
				// After 3 s of play, every spawn also adds a left item at x -55, pushed up and
				// right.
				if (timer2 >= 3f) {
					randomNumber = Random.Range (0, 2);
					if (randomNumber == 0) {
						leftObject = Instantiate (fish);
						leftObject.GetComponent <EatControll> ().vectorShot = rightVector;
					} else {
						leftObject = Instantiate (candy);
						leftObject.GetComponent <EatControll> ().vectorShot = rightVector;
					}

					leftObject.transform.SetParent(newSystemCoordinate.transform);
					leftObject.transform.localPosition = new Vector3 (-55f, -8f, 0f);
					leftObject.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f);

					leftObject.GetComponent <EatControll> ().startMove ();
				}	
			}
		}
		
	}

	/// <summary>
	/// Sets every AudioSource to full volume or to mute from Load.isSound; the one on the object
	/// named Sound is set to 0.3 either way.
	/// </summary>
	void soundController() {
		print (Load.isMusic);
		print (Load.isSound);
		AudioSource[] audios = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		if (Load.isSound == true) {
			foreach (AudioSource audio in audios) {
				audio.volume = 1f;
			}
			GameObject.Find ("Sound").GetComponent<AudioSource> ().volume = 0.3f;
		}  else {
			foreach (AudioSource audio in audios) {
				audio.volume = 0f;
			}
			GameObject.Find ("Sound").GetComponent<AudioSource> ().volume = 0.3f;
		}
	}
}
