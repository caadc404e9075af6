/*
 * Swaps the cat between two sprites and handles objects entering its trigger. A spawned fish is
 * destroyed, while a spawned candy is destroyed and also ends the game through EndGame6.
 */
using UnityEngine;

public class CatController : MonoBehaviour {

    public EndGame6 endGame;

    public Sprite[] spriteCat;

    public void changeSprite ( bool change ) {

        if ( change ) {
            gameObject.GetComponent<SpriteRenderer>().sprite = spriteCat[1];
        }
        else
            gameObject.GetComponent<SpriteRenderer>().sprite = spriteCat[0];

    }

    void OnTriggerEnter2D ( Collider2D collider ) {

        // Matches the "(Clone)" names that Instantiate gives to copies of prefabs named Fish and
        // Candy.
        if ( collider.gameObject.name == "Fish(Clone)" ) {

            Destroy ( collider.gameObject );
        }

        if ( collider.gameObject.name == "Candy(Clone)" ) {

            Destroy ( collider.gameObject );
            endGame.gameOver ();
        }

    }
}
