/*
 * Moves its Rigidbody2D diagonally downward each frame while stopMoving is false and records a
 * trail in the LineRenderer. x changes by 5·speed·course and y falls by 3·speed per second, so
 * course (set to 1 or -1 by Timer9 and TouchController9) picks the side. A trail point is added
 * only once the body has moved more than threshold from the last point.
 */
using System.Collections.Generic;
using UnityEngine;

public class KetchupMoving : MonoBehaviour {

	//line
	public float startWidth = 1;
	public float endWidth = 1;
	public float threshold = 0.001f;

	private bool moving = false;
	private Rigidbody2D rb2D; 
	private Vector2 direction;

	private LineRenderer lineRenderer;
	private List<Vector3> linePoints = new List<Vector3>(); 
	/// <summary>
	/// Starts very far away, so the first moving frame always adds a point.
	/// </summary>
	private Vector3 lastPos = Vector3.one * float.MaxValue;
	private Camera thisCamera;
	private int lineCount;

	public float speed = 1;
	public int course = 1;
	public bool stopMoving = true;


	private void Start() {
		rb2D = gameObject.GetComponent<Rigidbody2D> ();
		thisCamera = Camera.main;
		lineRenderer = GetComponent<LineRenderer> ();
	}	

	private void Update() {
		if (stopMoving == false) {
			// Example: with speed 0.5 and course -1 at 60 fps, x changes by about -0.042 and y by
			// -0.025 per frame.
			direction = new Vector2 (transform.position.x + Time.deltaTime*5 * speed * course, transform.position.y - Time.deltaTime*3 * speed);
			rb2D.MovePosition (direction);

			//update line data
			float lineSegDist = Vector3.Distance (lastPos, rb2D.transform.position);
			if( lineSegDist <= threshold ){
				return;
			}

			lastPos = rb2D.transform.position; 

			if( linePoints == null ){
				linePoints = new List<Vector3>();
			}

			linePoints.Add(rb2D.transform.position);
			UpdateLine();
		}
	}


	//DRAWING LINE////////////
	void UpdateLine(){
		if( lineRenderer != null ){
			lineRenderer.SetWidth(startWidth,endWidth);

			lineRenderer.SetVertexCount(linePoints.Count);

			// Only the points added since the last call are written, and earlier vertices keep
			// their positions.
			for ( int i = lineCount; i < linePoints.Count; i++ ) {
				lineRenderer.SetPosition( i, linePoints[i] );
			}
		}
		lineCount = linePoints.Count; 
	}

	/// <summary>
	/// Clears the points, which drops the vertex count to zero and resets lineCount to 0, so the
	/// next trail is written from index 0.
	/// </summary>
	public void removeLineRenderer() {
		linePoints.Clear ();
		UpdateLine();
	}
}
