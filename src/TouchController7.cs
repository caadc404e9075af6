/*
 * Steers two controllers with two fingers and turns matching moves into speed. With exactly two
 * touches, each controller follows one finger's height within -2 to 2. When the two heights mirror
 * each other closely, the text reads Good. If both border triggers have also been hit, speed rises
 * by 2. Every 0.5 s speed falls by 1 until it is back to 1, and WayMoving reads it as the pace.
 */
using UnityEngine;

public class TouchController7 : MonoBehaviour {

	public GameObject controller0;
	public GameObject controller1;
	public GameObject borderTop;
	public GameObject borderDown;
	public TextMesh debugText;

	public float speed;

	Rigidbody2D controller0Rb;
	Rigidbody2D controller1Rb;
	Vector2 touch0Position;
	Vector2 touch1Position;
	float speedTimer;

	Vector2 controllerPosition0;
	Vector2 controllerPosition1;

	// Use this for initialization
	void Start () {
		
		controller0Rb = controller0.GetComponent<Rigidbody2D> ();
		controller1Rb = controller1.GetComponent<Rigidbody2D> ();
		speed = 1f;
	}
	
	  // Update is called once per frame
	void Update () {


		if (Input.touchCount == 2) {
			Touch touch0 = Input.GetTouch (0);
			Touch touch1 = Input.GetTouch (1);


			touch0Position = Camera.main.ScreenToWorldPoint (touch0.position);
			touch1Position = Camera.main.ScreenToWorldPoint (touch1.position);

			//two touch
			

			if (touch0Position.x < 0) {
				// If touch 0 is on the left half (world x below 0), it drives controller0 and
				// touch 1 drives controller1; otherwise they swap. A touch outside y -2 to 2 keeps
				// the last target.
				if (touch0Position.y < 2 && touch0Position.y > -2) {
					controllerPosition0 = new Vector2 (controller0.transform.position.x, touch0Position.y);
				}
				if (touch1Position.y < 2 && touch1Position.y > -2) {
					controllerPosition1 = new Vector2 (controller1.transform.position.x, touch1Position.y);
				}
			} else {
				if (touch1Position.y < 2 && touch1Position.y > -2) {
					controllerPosition0 = new Vector2 (controller0.transform.position.x, touch1Position.y);
				}
				if (touch0Position.y < 2 && touch0Position.y > -2) {
					controllerPosition1 = new Vector2 (controller1.transform.position.x, touch0Position.y);
				}
			}

			controller0Rb.MovePosition (controllerPosition0);
			controller1Rb.MovePosition (controllerPosition1);

			// Good when controller0's y is within 2 of the mirror of controller1's y: 1.0 and -0.5
			// give -1 < 0.5 < 3.
			if (controllerPosition0.y - 2 < -controllerPosition1.y && controllerPosition0.y + 2 > -controllerPosition1.y) {
				debugText.text = "Good";
				// Both borders must be hit while in step. Clearing them means each boost needs a
				// fresh pair of hits, and a Bad frame also clears them.
				if (borderTop.GetComponent<BorderTrigger> ().trigger == true && borderDown.GetComponent<BorderTrigger>().trigger == true) {
					borderTop.GetComponent<BorderTrigger> ().trigger = false;
					borderDown.GetComponent<BorderTrigger> ().trigger = false;
					speed += 2f;
				}
			} else {
				debugText.text = "Bad";
				borderTop.GetComponent<BorderTrigger> ().trigger = false;
				borderDown.GetComponent<BorderTrigger> ().trigger = false;
			}

		} 

		// Speed loses 1 every 0.5 s while above 1, so 5 falls back to 1 in 2 s.
		speedTimer += Time.deltaTime;
		if (speedTimer >= 0.5f) {
			speedTimer = 0f;
			if (speed > 1f) {
				speed -= 1f;
			}
		}
			
		
	}
}
