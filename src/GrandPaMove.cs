/*
 * Moves this object horizontally toward the mouse at up to 100 units per second, keeping its y and
 * setting z to 1. It moves only while its full width would stay inside the camera's visible range.
 */
using UnityEngine;

public class GrandPaMove : MonoBehaviour {
    private RectTransform rt;
    private float width;
    // Use this for initialization
    void Start()
    {
        width = transform.lossyScale.x;
    }

    // Update is called once per frame
    void Update()
    {
        var mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        var mousePos2 = new Vector3(mousePos.x, transform.position.y, 1f);

        // Visible half-width is orthographicSize × aspect. With camera x 0, size 5, aspect 2 and
        // width 2, the mouse must be within -9..9.
        if (Camera.main.gameObject.transform.position.x - ((float)Camera.main.orthographicSize * Camera.main.aspect) <= mousePos.x - (width / 2))
        {
            if (Camera.main.gameObject.transform.position.x + ((float)Camera.main.orthographicSize * Camera.main.aspect) >= mousePos.x + (width / 2))
            {
                transform.position = Vector3.MoveTowards(transform.position, mousePos2, 100 * Time.deltaTime);
            }
        }
    }
}
