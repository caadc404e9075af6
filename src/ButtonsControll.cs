/*
 * Runs a memory game over twelve buttons. generationCombination picks a random sequence of
 * distinct button indices, Update flashes them one per second and then enables the colliders so
 * the player can repeat the sequence. Each click arrives through checkButtons, which either
 * consumes the next expected index or marks a loss. A win or loss shows a banner and updates the
 * shared Load counters, and a win may also save progress to PlayerPrefs. GameTimer5 starts each
 * round by calling generationCombination and reads isWin and isLose, while this class sets
 * GameTimer5.gameWin to stop or resume its timer bar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class ButtonsControll : MonoBehaviour {

    public GameObject[] buttons;
    public Sprite[] sprite;
    /// <summary>
    /// Remaining expected button indices in order; checkButtons removes from the front on each
    /// correct click, so the list is empty after a win.
    /// </summary>
    public ArrayList combination = new ArrayList ();
    /// <summary>
    /// Pool of indices not yet picked, used only while generating a sequence.
    /// </summary>
    ArrayList allButtons = new ArrayList ();

    public GameObject successBanner;
    public GameObject failBanner;

    public GameTimer5 gameTimer;

    int lenghtCombination;

    bool startGame;
    bool activationButtons;
    bool lose;

    public bool isLose;
    public bool isWin;

    float timer;
    /// <summary>
    /// Number of buttons flashed so far in the current round.
    /// </summary>
    int counter;
    int i;
    

    void Start () {

        soundController();
    }

    /// <summary>
    /// Levels 1, 2 and 3 give lengths 5, 6 and 7; any other level keeps the previous length.
    /// </summary>
    public void generationCombination ( int level ) {

        switch ( level ) {

            case 1: lenghtCombination = 5; break;
            case 2: lenghtCombination = 6; break;
            case 3: lenghtCombination = 7; break;
        }

        int temp = 0;

        allButtons.Clear ();

        // Needs at least twelve buttons and at least three sprites; sprite[2] is the neutral look
        // restored before each round.
        for ( int i = 0; i < 12; i++ ) {
            allButtons.Add ( i );
            buttons[i].GetComponent<SpriteRenderer>().sprite = sprite[2];
        }


        combination.Clear ();

        // Sampling without replacement: at step i the pool holds 12 - i indices, so
        // Random.Range(0, 12 - i), whose upper bound is exclusive, always hits a valid slot, and
        // removing that slot keeps the picks distinct. For example, i = 0 picks from 12 slots and
        // i = 4 from 8.
        for ( int i = 0; i < lenghtCombination; i++ ) {
            
            temp = Random.Range ( 0, 12 - i );
            combination.Add ( allButtons[temp] );
            allButtons.RemoveAt ( temp );
        }

        // Resetting these lets the same object run a new round after a retry.
        counter = 0;
        timer = 0;
        lose = false;
        startGame = true;
        isLose = false;
        isWin = false;
    }

    void Update () {

        if ( startGame ) {

            timer += Time.deltaTime;

            // Once a second the next index is shown at full alpha and then faded.
            if ( timer >= 1 && counter != lenghtCombination ) {

                timer = 0;

                i = (int)combination[counter];
                buttons[i].GetComponent<AlphaChanger5>().fullAlpha();
                buttons[i].GetComponent<AlphaChanger5>().startAlphaChange = true;

                counter++;

                // The flag is raised one flash early so the check below fires right after the last
                // flash. For length 5 it is set after the fourth flash, and the buttons open after
                // the fifth.
                if ( counter == lenghtCombination - 1 ) {

                    activationButtons = true;
                }
            }

            // Runs once per round because activationButtons is cleared inside; clearing
            // gameTimer.gameWin lets GameTimer5 start shrinking its bar.
            if ( counter == lenghtCombination && activationButtons ) {

                gameTimer.gameWin = false;

                activationButtons = false;

                for ( int i = 0; i < 12; i++ ) {
                    buttons[i].GetComponent<BoxCollider2D>().enabled = true;
                }
                
            }

            // A wrong click resets timer to 0, so the fail banner appears about one second later,
            // after the red fade has had time to play.
            if ( lose && timer >= 1 && !isWin ) {

                isLose = true;
                failBanner.SetActive ( true );
                failBanner.GetComponent<EndGameBanner>().gameOver = true;
                Load.failCount++;
                startGame = false;
            }
        }
	}

    /// <summary>
    /// Matches the clicked object by name against the twelve buttons; only the first match is
    /// handled.
    /// </summary>
    public void checkButtons ( string nameButton ) {

        for ( int i = 0; i < 12; i++ ) {

            if ( nameButton.Equals ( buttons[i].name ) ) {

                // A click is correct only if it is the front of the remaining sequence.
                if ( i == (int)combination[0] ) {

                    // sprite[0] marks a correct press; sprite[1] below marks a wrong one.
                    buttons[i].GetComponent<SpriteRenderer>().sprite = sprite[0];
                    buttons[i].GetComponent<AlphaChanger5>().startAlphaChange = true;


                    combination.RemoveAt ( 0 );

                    // !isLose stops a win from being declared after GameTimer5 has already run out
                    // the bar.
                    if ( combination.Count == 0 && !isLose )
                    {
                        isWin = true;

                        successBanner.SetActive ( true );
                        successBanner.GetComponent<EndGameBanner>().gameOver = true;
                        

                        // Setting gameWin halts the timer bar in GameTimer5.
                        gameTimer.gameWin = true;
                        for ( int j = 0; j < 12; j++ ) {
                            buttons[j].GetComponent<BoxCollider2D>().enabled = false;
                        }

                        Load.level++;
                        Load.failCount = 0;

                        // Progress is saved only when this scene is the one stored in PlayerPrefs.
                        // Levels 1 to 3 advance the saved level, and finishing level 3 (Load.level
                        // becomes 4) stores scene 6 and resets the saved level to 1.
                        if (Load.level < 4)
                        {
                            if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex)
                            {
                                Load.levelFromPlayerPrefs = Load.levelFromPlayerPrefs + 1;
                                PlayerPrefs.SetInt("level", Load.levelFromPlayerPrefs);
                                PlayerPrefs.Save();
                            }
                        }

                        if (Load.level == 4)
                        {
                            if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex)
                            {
                                Load.sceneFromPlayerPrefs = Load.sceneFromPlayerPrefs + 1;
                                Load.levelFromPlayerPrefs = 1;
                                PlayerPrefs.SetInt("level", 1);
                                PlayerPrefs.SetInt("scene", 6);
                                PlayerPrefs.Save();
                            }
                        }
                    }

                    
                }
                else {

                    buttons[i].GetComponent<SpriteRenderer>().sprite = sprite[1];
                    buttons[i].GetComponent<AlphaChanger5>().startAlphaChange = true;

                    // Disables every button, so no input is accepted after a mistake.
                    for ( int j = 0; j < 12; j++ ) {
                        buttons[j].GetComponent<BoxCollider2D>().enabled = false;
                    }

                    gameTimer.gameWin = true;

                    lose = true;
                    timer = 0;
                }

                break;
            }
        }
    }

    /// <summary>
    /// Sets every AudioSource in the scene to full volume or to mute depending on Load.isSound,
    /// then sets the object named "Sound" to 0.3 in both cases, so such an object must exist.
    /// </summary>
    void soundController ()
    {
        print(Load.isMusic);
        print(Load.isSound);

        AudioSource[] auds = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];

        if (Load.isSound)
        {
            foreach (AudioSource aud in auds) aud.volume = 1f;
            GameObject.Find("Sound").GetComponent<AudioSource>().volume = 0.3f;
        }
        else
        {
            foreach (AudioSource aud in auds) aud.volume = 0f;
            GameObject.Find("Sound").GetComponent<AudioSource>().volume = 0.3f;
        }
    }
}
