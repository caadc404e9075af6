/*
 * Retry button on the dove game's fail banner. A press plays a click sound and a pressed
 * animation, and leaving the button cancels it. Releasing over the button plays the release
 * animation; when that ends, the banner is reset and hidden and a new level starts through
 * LevelController3. When the level is past 3, it instead loads scene 0 with the tutorial flag if
 * the saved scene is 5, or otherwise scene 5 at level 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class ReturnGameClick3 : MonoBehaviour {

    public LevelController3 levelController;
    public GameObject failBanner;

    Animation anim;

    bool isClick;

    int level;

    public AudioClip clickSound;           //Звук клика
    AudioSource source;

    void Start ()
    {
        anim = GetComponent<Animation>();
        source = GetComponent<AudioSource>();
    }

    void OnMouseDown ()
    {
        source.PlayOneShot(clickSound);
        anim.Play ( "nextButtonAnim" );
        // isClick ties the release to a press that began on this button, so moving off and
        // releasing does nothing.
        isClick = true;
    }

    void OnMouseExit ()
    {
        if ( isClick ) {
            anim.Play ( "nextDown" );
            isClick = false;
        }
    }

    void OnMouseUp ()
    {
        if ( isClick ) {

            isClick = false;
            anim.Play ( "nextDown" );

            // The level is read before the wait, taken from the saved level when this is the saved
            // scene.
            if ( Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex )
            {
                level = Load.levelFromPlayerPrefs;
                Load.level = Load.levelFromPlayerPrefs;
            }
            else
                level = Load.level;

            StartCoroutine ( WaitAnimation () );
        }
    }

    IEnumerator WaitAnimation ()
    {
        // Waits for the "nextDown" clip to finish so the animation is seen before the banner
        // changes.
        yield return new WaitForSeconds ( anim["nextDown"].length );

        failBanner.GetComponent<EndGameBanner>().reloadPositionAndAlpha();
        failBanner.SetActive(false);
        levelController.StartNewLevel();

        if (level < 4) {
            failBanner.GetComponent<EndGameBanner>().reloadPositionAndAlpha();
            failBanner.SetActive(false);
            levelController.StartNewLevel();
        }
        else {

            if (Load.sceneFromPlayerPrefs == 5)
            {
                Load.viewTutorial = true;
                SceneManager.LoadScene(0);
            }
            else
            {
                Load.level = 1;
                SceneManager.LoadScene(5);
            }
        }
    }
}
