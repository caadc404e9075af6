/*
 * Mirrors the dove sprite horizontally; both branches negate the x scale, so every call reverses
 * its facing whatever jumpVector holds.
 */
using UnityEngine;

public class ControlGame3 : MonoBehaviour {

    public ControlGame3(){}

    public void reflection ( Vector2 jumpVector ) {

        Vector3 temp = transform.localScale;
        if ( jumpVector.x == 2 ) {
            temp.x *= -1;
        }
        else {
            temp.x *= -1;
        }

        transform.localScale = temp;
    }
}
