/*
 * Makes a sprite button invisible at start, shows it at full alpha on demand or on a click, and
 * fades it out by 0.03 alpha per frame while startAlphaChange is set. Clicks are reported to
 * ButtonsControll, which also starts these fades.
 */
using UnityEngine;

public class AlphaChanger5 : MonoBehaviour {

    Color textureColor;
    Material mat;
    public bool startAlphaChange;
    public ButtonsControll buttonsControll;

    void Start () {

        textureColor = GetComponent<Renderer>().material.color;
        mat = GetComponent<Renderer>().material;
        textureColor.a = 0;
        mat.color = textureColor;
        GetComponent<BoxCollider2D>().enabled = false;
    }

    void Update () {

        if ( startAlphaChange ) {
            // From alpha 1 the fade takes about 34 frames; the last step goes slightly below zero,
            // which ends the fade.
            textureColor.a -= 0.03f;
            mat.color = textureColor;

            if ( textureColor.a <= 0 ) {
                startAlphaChange = false;
            }
        }

	}

    void OnMouseDown () {

        buttonsControll.checkButtons ( gameObject.name );

        textureColor.a = 1;
        mat.color = textureColor;
    }

    public void fullAlpha () {
        textureColor.a = 1;
        mat.color = textureColor;
    }
}
