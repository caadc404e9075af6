/*
 * Works while the controller object is held and the mouse button is down. It moves the controller
 * to the pointer's x and bar2 to the mirrored x, and pushes grandpa sideways, away from the
 * pointer's side.
 */
using UnityEngine;

public class TouchController8 : MonoBehaviour {

	public GameObject grandpa;
	public GameObject controller;
	public GameObject bar2;

	private Vector2 touch0Position;
	private Rigidbody2D controller0Rb;

	private Rigidbody2D grandpaRb;
	private Rigidbody2D bar2Rb;

	private void Start () {
		controller0Rb = controller.GetComponent<Rigidbody2D> ();

		grandpaRb = grandpa.GetComponent<Rigidbody2D> ();
		bar2Rb = bar2.GetComponent<Rigidbody2D> ();
	}

	private void Update () {
		if (controller.GetComponent<Touch8> ().isTouched && Input.GetMouseButton (0)) {
			touch0Position =  (Vector2) Camera.main.ScreenToWorldPoint (Input.mousePosition);

			// A pointer outside the open range -4.5 to 4.5 changes nothing. Example: a pointer at
			// x 2 puts the controller at 2 and bar2 at -2, and applies a force of -0.5.
			if (touch0Position.x > -4.5f && touch0Position.x < 4.5f) {
				controller0Rb.MovePosition (new Vector2 (touch0Position.x, controller.transform.position.y));
				bar2Rb.MovePosition (new Vector2(-touch0Position.x, bar2.transform.position.y));

				if (touch0Position.x < 0) {
					// The force is added on every held frame, so the push builds up the longer the
					// pointer stays on one side.
					grandpaRb.AddForce (new Vector3 (0.5f, 0, 0));
				} 
				else {
					grandpaRb.AddForce (new Vector3 (-0.5f, 0, 0));
				}			
			}
		}
	}
}
