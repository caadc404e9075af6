/*
 * Each frame sets this object's height from the controller object's height, keeping its own x and
 * z.
 */
using UnityEngine;

public class AnimationLegs : MonoBehaviour {

	public GameObject controller;

	float positionController;
	float posYbelowZero;
	float posY;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		positionController = controller.transform.position.y;

		// Both branches give the controller y plus 2, so -0.5 becomes 1.5.
		if (positionController >= 0f) {
			positionController += 2f;
		} else {
			posYbelowZero = Mathf.Abs (positionController);
			positionController = 2f - posYbelowZero;
		}

		// Scales by 0.175 per unit: controller y 0 gives 2, then posY 0.35, so the height is
		// -1.35.
		posY = 0.7f * positionController / 4f;
		transform.position = new Vector3 (transform.position.x, -1.7f + posY , transform.position.z);
	}
}
