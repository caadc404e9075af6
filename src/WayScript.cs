using UnityEngine;

public class WayScript : MonoBehaviour {

	float posY;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves down 0.1 units every frame, fixed at x 0 and z 2, and is removed once below -6.
		posY = transform.position.y - 0.1f;
		transform.position = new Vector3(0f, posY, 2f);
		if (posY < -6f) {
			Destroy(gameObject);
		}
	}
}
