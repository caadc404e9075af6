/*
 * Extends and retracts a fishing rod. While the mouse is held on this object the rod stretches one
 * unit in y per frame and its top moves up. On release the rod, its top and the grip rotate to -90
 * degrees at 130 degrees per second, then snap back to a fixed length, position and upright
 * rotation. clickEnable blocks new presses during the swing.
 */
using UnityEngine;

public class RobScaling : MonoBehaviour {

    public GameObject fishingRob;
    public GameObject topRob;
    public GameObject topRobMain;
    public GameObject grip;

    bool clickChecker;
    bool rotateChecker;
    bool clickEnable = true;


    Vector3 toRotation = new Vector3 ( 0, 0, -90 );
    Vector3 toRotationBack = new Vector3 ( 0, 0, 0 );

    Quaternion rightRot;
    Quaternion leftRot;



    void Start () {
	
	}
	
	void Update () {

        if ( clickChecker ) {
            // Growth is per frame, so the length depends on how many frames the press lasts.
            fishingRob.transform.localScale += new Vector3 ( 0, 1, 0 );
            topRob.transform.position += new Vector3 ( 0, 0.065f, 0 );
        } 
        else if ( rotateChecker ) {
            clickEnable = false;

            rightRot = Quaternion.Euler (toRotation);
                
            // RotateTowards limits each step to 130 degrees per second, so the 90-degree swing
            // takes about 0.7 seconds.
            fishingRob.transform.rotation = Quaternion.RotateTowards(fishingRob.transform.rotation, rightRot, Time.deltaTime * 130);

            topRobMain.transform.rotation = Quaternion.RotateTowards ( topRobMain.transform.rotation, rightRot, Time.deltaTime * 130 );
               
            grip.transform.rotation = Quaternion.RotateTowards ( grip.transform.rotation, rightRot, Time.deltaTime * 130 );

            // RotateTowards lands exactly on the target at the end of the swing, and Quaternion
            // equality tolerates small differences, so this detects that the swing is done.
            if ( fishingRob.transform.rotation == rightRot ) {
                rotateChecker = false;
                // Rest length of the rod and rest position of its top.
                fishingRob.transform.localScale = new Vector3 ( 8.71f, 14, 1 );
                topRob.transform.localPosition = new Vector3 ( 0, 0.87f, 0 );

                leftRot = Quaternion.Euler (toRotationBack);
                fishingRob.transform.rotation = leftRot;

                topRobMain.transform.rotation = leftRot;

                grip.transform.rotation = leftRot;
                clickEnable = true;
            }
        }
    }

    void OnMouseDown () {

        if ( clickEnable ) {
            clickChecker = true;
        }

    }

    void OnMouseUp () {

        clickChecker = false;

        // A release with no stretch, where the rod is still at rest scale, skips the swing.
        if ( fishingRob.transform.localScale != new Vector3 ( 8.71f, 14, 1 ) ) {
            rotateChecker = true;
        }

    }
}
