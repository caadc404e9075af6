/*
 * Fades a dark overlay from transparent to half opacity once startAlphaChange is set. Its
 * BoxCollider2D is enabled only after the fade ends, and reload returns the overlay to transparent
 * with the collider off.
 */
using UnityEngine;

public class DarkBackgroundAlpha : MonoBehaviour
{
    private Color textureColor;
    private Material mat;
    public bool startAlphaChange;
    // Start is called before the first frame update
    void Start()
    {
        // Color is a struct, so each change to textureColor must be written back to mat.color.
        textureColor = GetComponent<Renderer>().material.color;
        mat = GetComponent<Renderer>().material;

        textureColor.a = 0;
        mat.color = textureColor;
        GetComponent<BoxCollider2D>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (startAlphaChange)
        {
            // The step is per frame, not scaled by deltaTime; it takes about 25 frames to reach
            // 0.5.
            textureColor.a += 0.02f;
            mat.color = textureColor;

            if(textureColor.a >= 0.5)
            {
                startAlphaChange = false;
                GetComponent<BoxCollider2D>().enabled = true; 
            }
        }
    }

    public void reload()
    {
        textureColor.a = 0;
        mat.color = textureColor;
        GetComponent<BoxCollider2D>().enabled = false;
    }
}
