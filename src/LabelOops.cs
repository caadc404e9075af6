/*
 * Fades the sprite from fully opaque at 1.5 alpha per second, so it vanishes in about 0.67
 * seconds.
 */
using UnityEngine;

public class LabelOops : MonoBehaviour {

    public SpriteRenderer spriteRenderer;
    private Color color;
    // Use this for initialization
    void Start () {

        color = spriteRenderer.color;
        color.a = 1f;
        spriteRenderer.color = color;
	}
	
	// Update is called once per frame
	void Update () {

        color = spriteRenderer.color;
        if (color.a > 0){
            color.a -= 1.5f * Time.deltaTime;
        }
        spriteRenderer.color = color;

    }

    /// <summary>
    /// Reactivates the object and restarts the fade. The direct Update call applies one frame of
    /// fading immediately.
    /// </summary>
    public void ReloadInvisible(){
        gameObject.SetActive(true);
        color = spriteRenderer.color;
        color.a = 1f;
        spriteRenderer.color = color;
        Update();
    }
}
