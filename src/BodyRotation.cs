/*
 * Limits tilt to ±20 degrees. Each frame the world z angle is mapped to -180–180, so 340 becomes
 * -20, and at or past ±20 the local rotation snaps to exactly ±20 about z.
 */
using UnityEngine;

public class BodyRotation : MonoBehaviour {
	Vector3 toRotation = new Vector3(0, 0, 20);

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (gameObject.transform.eulerAngles.z);
		float angle = gameObject.transform.eulerAngles.z;
		if (angle > 180) {
			angle -= 360;
		}
		if (angle >= 20) {
		Debug.Log ("HUY");
			gameObject.transform.localRotation= Quaternion.Euler(toRotation);
		}
		if (angle <= -20) {
		Debug.Log ("HUY2");
			gameObject.transform.localRotation = Quaternion.Euler(-toRotation);
		}
	}
}
