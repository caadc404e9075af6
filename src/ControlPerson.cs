/*
 * Each click on this object takes one step. It alternates between playing BodyAnim with leg1 freed
 * and leg2 pinned, and playing BodyAnim2 with the legs swapped. The next Update then applies a
 * single torque of 70 to body.
 */
using UnityEngine;

public class ControlPerson : MonoBehaviour {
	public Rigidbody2D body;
	public Rigidbody2D leg1;
	public Rigidbody2D leg2;
	bool startRotation;
	Animation anim;
	bool checkStep = true;
    // Use this for initialization
    void Start () {
		anim = GetComponent<Animation>();
	}
	void OnMouseDown () {
		if (checkStep) {
			checkStep = false;
			anim.Play("BodyAnim");
				leg1.constraints = RigidbodyConstraints2D.None;

						leg2.constraints = RigidbodyConstraints2D.FreezePosition;
				
		} else {
			checkStep = true;
			anim.Play("BodyAnim2");

				leg1.constraints = RigidbodyConstraints2D.FreezePosition;

						leg2.constraints = RigidbodyConstraints2D.None;
				
		}
		startRotation = true;
	}
	// Update is called once per frame
	void Update () {
		if (startRotation) {
			startRotation = false;
			body.AddTorque(70);
		}
	}
}
