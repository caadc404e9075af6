/*
 * Box1's trigger keeps one flag per assigned pill from enter and exit messages and recomputes
 * DrugsCheker1 for the level it read in Start. Update on this box alone also reads box2 and box3.
 * On the first frame that all three agree, it shows the success banner, advances Load.level, and
 * writes the new progress to PlayerPrefs when the saved scene is the one being played.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Tracks which pills are inside box1. DrugsCheker1 is true only while every pill the current
/// level needs is inside. When all three boxes hold what the level needs, the round is won.
/// </summary>
public class BoxTrigger : MonoBehaviour {

public GameObject Drugs1;
public GameObject Drugs2;
public GameObject Drugs3;
public GameObject Drugs4;

/// <summary>
/// Each flag is set when its pill enters and cleared when it leaves; flags for pills the current
/// level does not need are kept but ignored.
/// </summary>
public bool DrugsCheck1 = false;
public bool DrugsCheck2 = false;
public bool DrugsCheck3 = false;
public bool DrugsCheck4 = false;

public bool DrugsCheker1 = false;

// Set by GameTimer when time runs out, cleared at each start; a lost round cannot be won.
public bool isLose = false;

public BoxTrigger2 box2;
public BoxTrigger3 box3;
public GameTimer gameTimer;
public LevelController levelController;
public GameObject successBanner;

/// <summary>
/// Read once in Start; a level outside 1 to 3 leaves DrugsCheker1 false for good.
/// </summary>
public int level;


	void Start () {

// When the active scene is the one saved in prefs, the saved level takes precedence over
// Load.level.
if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex) {
level = Load.levelFromPlayerPrefs;
} else {
level = Load.level;
}
	}

	// GameTimer's isWin is cleared at each start, so the win runs once per round.
	void Update () {
		if (DrugsCheker1 && box2.DrugsCheker2 && box3.DrugsCheker3 && !isLose && !gameTimer.isWin) {
			gameTimer.isWin = true;
			gameTimer.gameWin = true;
			successBanner.SetActive (true);
			successBanner.GetComponent<EndGameBanner> ().gameOver = true;
			levelController.greatText ();

			// After level 3, Load.level reaches 4 and takes the second branch below.
			Load.level++;
			Load.failCount = 0;

			// After levels 1 and 2, the saved level goes up by one, but only while the saved scene
			// is being played: a saved 2 becomes 3.
			if (Load.level < 4) {
				if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex) {
					Load.levelFromPlayerPrefs = Load.levelFromPlayerPrefs + 1;
					PlayerPrefs.SetInt ("level", Load.levelFromPlayerPrefs);
					PlayerPrefs.Save ();
				}
			}

			// After level 3, saved progress moves on to the next scene at level 1:
			// sceneFromPlayerPrefs rises by one, and the stored scene value is written as 3.
			if (Load.level == 4) {
				if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex) {
					Load.sceneFromPlayerPrefs = Load.sceneFromPlayerPrefs + 1;
					Load.levelFromPlayerPrefs = 1;
					PlayerPrefs.SetInt ("level", 1);
					PlayerPrefs.SetInt ("scene", 3);
					PlayerPrefs.Save ();
				}
			}
		}
	}

void OnTriggerEnter2D (Collider2D collider)
    {
        if (collider.gameObject == Drugs1)
        {
           DrugsCheck1  = true;
        }
        if (collider.gameObject == Drugs2)
        {
           DrugsCheck2  = true;
        }
        if (collider.gameObject == Drugs3)
        {
           DrugsCheck3  = true;
        }
		if (collider.gameObject == Drugs4)
        {
           DrugsCheck4  = true;
        }

// Entering can only switch DrugsCheker1 on: level 2 needs Drugs1 to Drugs3 inside, and level 3
// needs all four.
if (level == 1) {
if (DrugsCheck1 == true && DrugsCheck2 == true) {
            Debug.Log("box1 good level 1");
            DrugsCheker1 = true;
        }
}

if (level == 2) {
if (DrugsCheck1 == true && DrugsCheck2 == true && DrugsCheck3 == true ) {
            Debug.Log("box1 good level 2");
            DrugsCheker1 = true;
        }
}

if (level == 3) {
if (DrugsCheck1 == true && DrugsCheck2 == true && DrugsCheck3 == true && DrugsCheck4 == true ) {
            Debug.Log("box1 good level 3");
            DrugsCheker1 = true;
        }
}
    }

    void OnTriggerExit2D (Collider2D collider)
    {
        if (collider.gameObject == Drugs1)
        {
           DrugsCheck1  = false;
        }
        if (collider.gameObject == Drugs2)
        {
           DrugsCheck2  = false;
        }
        if (collider.gameObject == Drugs3)
        {
           DrugsCheck3  = false;
        }
        if (collider.gameObject == Drugs4)
        {
           DrugsCheck4  = false;
        }
        // Leaving can only switch it off, and does so as soon as any pill the level needs is out.
        if (level == 1) {
if (DrugsCheck1 == false || DrugsCheck2 == false) {
            DrugsCheker1 = false;
          }
          }

if (level == 2) {
if (DrugsCheck1 == false || DrugsCheck2 == false || DrugsCheck3 == false) {
            DrugsCheker1 = false;
          }
          }

if (level == 3) {
if (DrugsCheck1 == false || DrugsCheck2 == false || DrugsCheck3 == false || DrugsCheck4 == false) {
            DrugsCheker1 = false;
          }
          }

    }
}
