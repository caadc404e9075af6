/*
 * Turns a pointer press on this UI element into an active cat. The cat's collider and pressed
 * sprite are on while the pointer is down and off again on release, so the cat only catches things
 * during a press.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CatClicker : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

    public GameObject cat;

    public void OnPointerDown ( UnityEngine.EventSystems.PointerEventData eventData ) {
        
        cat.GetComponent<BoxCollider2D>().enabled = true;
        cat.GetComponent<CatController>().changeSprite ( true );
    }

    public void OnPointerUp ( UnityEngine.EventSystems.PointerEventData eventData ) {

        cat.GetComponent<BoxCollider2D>().enabled = false;
        cat.GetComponent<CatController>().changeSprite ( false );
    }
}
