using UnityEngine;

public class CameraMoving : MonoBehaviour {

public GameObject grandpa;
	private Vector3 grandpaPosition; 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Follows the grandpa on x only, at most 100 units per second, keeping its own y and z.
		grandpaPosition = new Vector3(grandpa.transform.position.x, transform.position.y, transform.position.z);
		transform.position = Vector3.MoveTowards(transform.position ,grandpaPosition, 100 * Time.deltaTime);
	}
}
