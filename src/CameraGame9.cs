/*
 * Makes the camera follow the object named "Ketchup" vertically while stopCamera is false. It
 * keeps the y gap measured at start, leaves x unchanged and pins z at -10.
 */
using UnityEngine;

public class CameraGame9 : MonoBehaviour {

	private GameObject ketchup;
	private float deltaY;

	/// <summary>
	/// Starts true, so the camera stays still until Timer9 clears this flag at "Go".
	/// </summary>
	public bool stopCamera = true;

	private void Start () {
		ketchup = GameObject.Find ("Ketchup");
		deltaY = ketchup.transform.position.y - transform.position.y;			//разница по y между камерой и объектом за ней
	}


	private void Update () {
		if (stopCamera == false) {
			transform.position = new Vector3 (transform.position.x, ketchup.transform.position.y - deltaY, -10);
		}
	}
}
