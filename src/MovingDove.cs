/*
 * Controls one dove in the feeding game. While the round runs, its health drains each frame at a
 * rate set by Load.level and a bar shows the value; clicking the dove adds 20 health and launches
 * a crumb. While the dove stands in its own ground trigger, it hops at random intervals and turns
 * around after a random number of hops. When any dove's health reaches zero, that dove reports the
 * loss to the "Timer" GameTimer3, shows the fail banner and stops every dove.
 */
using UnityEngine;

public class MovingDove : MonoBehaviour {

    /// <summary>
    /// x is the horizontal push (±2) and y the upward push, applied by AddForce on each hop.
    /// </summary>
    private Vector2 jumpVector = new Vector2 ( 2, 10 );

    Rigidbody2D myRB;
    ControlGame3 dove;

    float timer;

    float randomTime;

    int countJump;
    int maxCountJump;

    public GameObject failBanner;

    public GameObject Crumb;
    GameObject crumbCopy;
    Rigidbody2D crumbRB;
    bool crumbChecker;

    bool checkTrigger;
    public GameObject healthBar;
    public float health = 100;
    public bool rightSide;
    public bool isWin;
    public bool startGame;
    bool failGame;

    void Start ()
    {
        myRB = GetComponent<Rigidbody2D>();
        dove = GetComponentInChildren<ControlGame3>();

        // The int overload excludes the upper bound, so a dove turns after 2 to 4 hops.
        maxCountJump = Random.Range ( 2, 5 );

        if ( rightSide ) {
            jumpVector.x = -2;
        }
        else {
            jumpVector.x = 2;
        }
	}

    void Update ()
    {
        if ( startGame && health > 0 ) {

            // The drain is per frame; at level 1, 100 health lasts about 667 frames.
            switch ( Load.level ) {
                case 1: health -= 0.15f; break;
                case 2: health -= 0.30f; break;
                case 3: health -= 0.37f; break;
            }

            // Maps health 0..100 to a bar scale of 0..1.
            float scaleFloat = health / 100;
            healthBar.transform.localScale = new Vector3 ( scaleFloat, healthBar.transform.localScale.y, healthBar.transform.localScale.z );
        }

        // failGame and isWin make this run once per round; reloadHealth clears failGame.
        if ( health <= 0 && !failGame && !isWin ) {

            GameObject.Find ( "Timer" ).GetComponent<GameTimer3>().isLose = true;

            failGame = true;
            failBanner.SetActive ( true );
            failBanner.GetComponent<EndGameBanner>().gameOver = true;
            GameObject.Find("Timer").GetComponent<GameTimer3>().gameLose = true;

            MovingDove[] movingDove = FindObjectsOfType<MovingDove>();
            for ( int i = 0; i < movingDove.Length; i++ ) {
                movingDove[i].startGame = false;
            }

            Load.failCount++;
            startGame = false;
        }

        // Moves the crumb each frame and destroys it once it is at or below the dove's height.
        if ( crumbChecker ) {
            
            Vector3 dir = new Vector3 ( gameObject.transform.position.x + 2,gameObject.transform.position.y,-2 );
            crumbCopy.transform.Translate ( dir * Time.deltaTime * 3 );

            if ( crumbCopy.transform.position.y <= gameObject.transform.position.y ) {
                Destroy ( crumbCopy );
                crumbChecker = false;
            }
        }

        if ( checkTrigger ) {

            // A new wait of 1 to 4 whole seconds is drawn every frame, and the hop fires when the
            // accumulated timer reaches the current draw.
            randomTime = Random.Range (1,5);
            timer += Time.deltaTime;

            if ( timer >= randomTime ) {

                timer = 0;
                countJump++;

                // After maxCountJump hops the direction and the sprite flip before the hop is
                // applied.
                if ( countJump == maxCountJump ) {

                    countJump = 0;

                    if ( jumpVector.x == 2 ) {
                        jumpVector.x = -2;
                    }
                    else
                        jumpVector.x = 2;

                    dove.reflection ( jumpVector );
                }

                myRB.AddForce ( jumpVector );
            }
        }

        if ( timer > 3 ) {
            timer = 0;
        }
	}

    void OnMouseDown ()
    {
        crumbChecker = true;

        // Each dove keeps at most one crumb; a new click replaces the old one.
        if ( crumbCopy == null )
            crumbCopy = Instantiate ( Crumb );
        else {
            Destroy ( crumbCopy );
            crumbCopy = Instantiate ( Crumb );
        }

        // Feeding adds 20, capped at 100: 85 becomes 100, and 70 becomes 90.
        if ( health < 80 ) {
            health += 20;
        }
        else
            health = 100;

    }

    /// <summary>
    /// Each dove layer (0, 8, 9) has its own ground trigger object, and hopping is active only
    /// while the dove is inside it.
    /// </summary>
    void OnTriggerEnter2D ( Collider2D collider ) {

        if ( gameObject.layer == 0 && collider.gameObject == GameObject.Find ( "EarthTrigger" ) ) {
            checkTrigger = true;
        }

        if ( gameObject.layer == 8 && collider.gameObject == GameObject.Find ( "EarthTrigger2" ) ) {
            checkTrigger = true;
        }

        if ( gameObject.layer == 9 && collider.gameObject == GameObject.Find ( "EarthTrigger3" ) ) {
            checkTrigger = true;

        }

    }

    void OnTriggerExit2D ( Collider2D collider ) {

        if ( gameObject.layer == 0 && collider.gameObject == GameObject.Find ( "EarthTrigger" ) ) {
            checkTrigger = false;
        }

        if ( gameObject.layer == 8 && collider.gameObject == GameObject.Find ( "EarthTrigger2" ) ) {
            checkTrigger = false;
        }

        if ( gameObject.layer == 9 && collider.gameObject == GameObject.Find ( "EarthTrigger3" ) ) {
            checkTrigger = false;
        }

    }

    /// <summary>
    /// Called from GameTimer3.Start to restore full health and a full bar and to allow a new loss.
    /// </summary>
    public void reloadHealth () {

        health = 100;
        healthBar.transform.localScale = new Vector3 ( 1, healthBar.transform.localScale.y, healthBar.transform.localScale.z );
        failGame = false;
    }
}
