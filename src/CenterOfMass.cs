using UnityEngine;

public class CenterOfMass : MonoBehaviour {

	Rigidbody2D rb;

	public GameObject centerOfMass;

	// Use this for initialization
	void Start () {
		rb = gameObject.GetComponent <Rigidbody2D> ();
		// Read once at Start, so later moves of the centerOfMass object are not followed.
		rb.centerOfMass = transform.InverseTransformPoint (centerOfMass.transform.position);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
