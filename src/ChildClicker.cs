/*
 * Holding the pointer down enables the child's collider and its pressed sprite; releasing turns
 * both back, so the child only catches items during a press.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ChildClicker : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public GameObject child;

	public void OnPointerDown(PointerEventData eventData) {
		child.GetComponent<BoxCollider2D> ().enabled = true;
		child.GetComponent<ChildController> ().changeSprite (true);
	}

	public void OnPointerUp(PointerEventData eventData) {
		child.GetComponent<BoxCollider2D> ().enabled = false;
		child.GetComponent<ChildController> ().changeSprite (false);
	}
}
