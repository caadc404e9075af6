/*
 * Pushes the item once with vectorShot, then spins it every frame at 20 to 69 degrees per second.
 */
using UnityEngine;

public class EatControll : MonoBehaviour {
	public Vector3 vectorShot;
	Rigidbody2D rb;
	int speed;

	void Update () {
		rb.MoveRotation (rb.rotation + speed * Time.deltaTime);
	}

	public void startMove() {
		speed = Random.Range (20, 70);
		rb = gameObject.GetComponent<Rigidbody2D> ();
		rb.AddForce (vectorShot);
	}
}
