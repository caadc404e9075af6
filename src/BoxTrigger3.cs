/*
 * Sets DrugsCheker3 while every object the current level needs is inside this 2D trigger. Level 1
 * needs Drugs1 and Drugs2, level 2 also Drugs3, and level 3 all four. Trigger enter and exit flip
 * one flag per matching object, then re-evaluate the level's condition. A level value outside 1–3
 * leaves DrugsCheker3 unchanged.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BoxTrigger3 : MonoBehaviour {

public GameObject Drugs1;
public GameObject Drugs2;
public GameObject Drugs3;
public GameObject Drugs4;

public bool DrugsCheck1 = false;
public bool DrugsCheck2 = false;
public bool DrugsCheck3 = false;
public bool DrugsCheck4 = false;

public bool DrugsCheker3 = false;

public int level;



 // Use this for initialization
	void Start () {
		
// Uses the stored level only in the scene recorded in Load.sceneFromPlayerPrefs; any other scene
// takes Load.level.
if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex) {
level = Load.levelFromPlayerPrefs;
} else {
level = Load.level;
}
	}
	



void OnTriggerEnter2D (Collider2D collider)
    {
        // Flags mark presence, not counts, so one exit clears a flag even if the same object
        // entered twice.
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


if (level == 1) {
if (DrugsCheck1 == true && DrugsCheck2 == true) {
            Debug.Log("box3 good level 1");
            DrugsCheker3 = true;
          
        }
}

if (level == 2) {
if (DrugsCheck1 == true && DrugsCheck2 == true && DrugsCheck3 == true ) {
            Debug.Log("box3 good level 2");
            DrugsCheker3 = true;
          
        }
}

// Example at level 3: with Drugs1–3 already inside, Drugs4 entering sets the last flag and the box
// reports complete.
if (level == 3) {
if (DrugsCheck1 == true && DrugsCheck2 == true && DrugsCheck3 == true && DrugsCheck4 == true ) {
            Debug.Log("box3 good level 3");
            DrugsCheker3 = true;
          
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
        // Removing any object the level needs drops the result; objects outside the level's set
        // change a flag but not the result.
        if (level == 1) {
if (DrugsCheck1 == false || DrugsCheck2 == false) {
            DrugsCheker3 = false;
          }
          }

if (level == 2) {
if (DrugsCheck1 == false || DrugsCheck2 == false || DrugsCheck3 == false) {
            DrugsCheker3 = false;
          }
          }

if (level == 3) {
if (DrugsCheck1 == false || DrugsCheck2 == false || DrugsCheck3 == false || DrugsCheck4 == false) {
            DrugsCheker3 = false;
          }
          }

    }
}
