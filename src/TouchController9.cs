/*
 * Each pointer press on this object flips the linked mover's course between 1 and -1, which
 * reverses its sideways drift. Any value other than 1 becomes 1.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TouchController9 : MonoBehaviour, IPointerDownHandler {
	public GameObject obj;
	private KetchupMoving objMoving;

	private void Start () {
		objMoving = obj.GetComponent<KetchupMoving> ();
	}

	public void OnPointerDown (PointerEventData eventData) {
		if (objMoving.course == 1) {
			objMoving.course = -1;
		} else {
			objMoving.course = 1;
		}
	}

}
