/*
 * Retry button for the memory game, with the same press and release handling as the dove game's
 * button. After the release animation, a level below 4 resets and hides the fail banner and
 * restarts through GameTimer5.Start, which generates a new sequence. Otherwise Load.level returns
 * to 1, and the game loads scene 0 with the tutorial flag when the saved scene is 6, or scene 6
 * when it is not.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class ReturnGameClick5 : MonoBehaviour {
    public GameObject failBanner;
    public ButtonsControll buttonsControll;
    public GameTimer5 gameTimer;

    Animation anim;

    bool isClick;
    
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
            StartCoroutine ( WaitAnimation () );
        }
    }

    IEnumerator WaitAnimation () {

        yield return new WaitForSeconds ( anim["nextDown"].length );


        // Reads Load.level directly; GameTimer5.Start may already have replaced it with the saved
        // level.
        if (Load.level < 4)
        {
            failBanner.GetComponent<EndGameBanner>().reloadPositionAndAlpha();
            failBanner.SetActive(false);
            gameTimer.Start();
        }
        else
        {
            Load.level = 1;

            if (Load.sceneFromPlayerPrefs == 6)
            {
                Load.viewTutorial = true;
                SceneManager.LoadScene(0);
            }
            else
                SceneManager.LoadScene(6);
        }
    }
}
