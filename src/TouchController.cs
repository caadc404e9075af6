/*
 * Makes a figure walk by clicks. The first click removes all constraints from the body and both
 * legs. That click and every later one set the rotation of leg1 or leg2 to 30 degrees,
 * alternating.
 */
using UnityEngine;

public class TouchController : MonoBehaviour {
public GameObject body;
public GameObject leg1;
public GameObject leg2;
bool legStep1;
Quaternion rotateTarget;
Rigidbody2D rbLeg1;
Rigidbody2D rbLeg2;
bool firstClick = true;
Vector3 toRotation = new Vector3(0, 0, 20);
    // Use this for initialization
    void Start () {
		rbLeg1 = leg1.GetComponent<Rigidbody2D>();
		rbLeg2 = leg2.GetComponent<Rigidbody2D>();
	}
	
	void OnMouseDown () {

		if (firstClick) {
			firstClick = false;
			body.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
			rbLeg1.constraints = RigidbodyConstraints2D.None;
			rbLeg2.constraints = RigidbodyConstraints2D.None;
			legStep1 = true;
			rotateTarget = Quaternion.Euler(toRotation);
		
		}
		// firstClick is already false here on the first click, so that click also rotates leg1.
		if (!firstClick) {
			if (legStep1 == true) {
				rbLeg1.rotation = 30;
				legStep1 = false;
			} else
			{
				rbLeg2.rotation = 30;
				legStep1 = true;
			}
		}
	}

	void OnMouseUp () {
	}
}
