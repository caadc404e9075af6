/*
 * Pulls this body toward the pointer. After a press that starts on the object, each frame the left
 * button is held adds a force of Speed toward the mouse and sets drag to 10. Releasing sets drag
 * back to 0.
 */
using UnityEngine;

public class Control : MonoBehaviour {

				private float StartTime;
				private bool Temp;
				private Rigidbody2D myRB;
				public float Speed = 10f;


				public LabelOops label;

				void Start () {
								myRB = GetComponent<Rigidbody2D> ();
				}
				void OnMouseDown () {
								Temp = true;
								StartTime = 0f;
				}
				void OnMouseUp () {
								if (!Input.GetMouseButton (0)) {
												Temp = false;
												myRB.drag = 0f;
								}
				}
				void Update () {
								Vector2 direction = Camera.main.ScreenToWorldPoint (Input.mousePosition);
								direction = new Vector2 (direction.x - transform.position.x, direction.y - transform.position.y);
					// Normalizing keeps the force at Speed whatever the distance.
					direction.Normalize();
								if (Input.GetMouseButton (0)) {
												if (Temp) {
																StartTime += Time.deltaTime;

																myRB.AddForce (direction * Speed);

																myRB.drag = 10f;
								
												}
								}
				}



}
