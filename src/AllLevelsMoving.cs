/*
 * Drags this object sideways toward the pointer while a press that began on its collider is held.
 * OnMouseDown records the press point and sets isClick, Update moves x toward the pointer each
 * frame, and OnMouseUp ends the drag.
 */
using UnityEngine;

public class AllLevelsMoving : MonoBehaviour {

	public Camera camera1;
	public GameObject film;

	private Vector2 touch0Position;
	private Rigidbody2D controller0Rb;
	private Vector3 positionStart;
	private float deltaPositionX;
	private float wall1x;
	private float wall2x;
	private bool isClick;
	private Vector3 endPosition;

	private void Start () {
		// Half the visible width is orthographicSize times aspect, so with size 5, aspect 2 and
		// the camera at x 0 these come to -1.68 and 18.32.
		wall1x = camera1.gameObject.transform.position.x - camera1.orthographicSize * camera1.aspect + 8.32f;
		wall2x = camera1.gameObject.transform.position.x + camera1.orthographicSize * camera1.aspect + 8.32f;
	}

	private void Update () {
		if (isClick == true) {
			touch0Position =  (Vector2) camera1.ScreenToWorldPoint (Input.mousePosition);

			// Moves toward the pointer by at most 50 units per second.
			if (touch0Position.x != positionStart.x) {

				deltaPositionX = positionStart.x - touch0Position.x;
				endPosition = new Vector3(touch0Position.x, transform.position.y, transform.position.z);				

				// Only x follows the pointer, and y and z are kept. MoveTowards never overshoots,
				// so the object stops exactly at the pointer's x.
				transform.position = Vector3.MoveTowards(transform.position, endPosition, 50*Time.deltaTime);
			}
		}
	}

	private void OnMouseDown () {
		isClick = true;
		touch0Position =  (Vector2) camera1.ScreenToWorldPoint (Input.mousePosition);
		positionStart = touch0Position;
		positionStart = new Vector3 (positionStart.x, transform.position.y, transform.position.z);
		print (positionStart);
	}

	private void OnMouseUp () {
		isClick = false;
	}
}
