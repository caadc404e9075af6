/*
 * Latches trigger to true when the object named Touch0 enters, until TouchController7 clears it.
 */
using UnityEngine;

public class BorderTrigger : MonoBehaviour {
	public bool trigger;

	void OnTriggerEnter2D(Collider2D collider) {
		if (collider.gameObject == GameObject.Find ("Touch0"))
			trigger = true;
	}

}
