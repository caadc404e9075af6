/*
 * Drives the dove-feeding round. It picks the level, localizes texts and resets the doves, then
 * shows a difficulty label followed by "Go" and shrinks a timer bar over time seconds. The player
 * wins by keeping every dove alive until the bar is empty; MovingDove sets gameLose and isLose
 * when one starves, which stops the bar and blocks the win. On a win the shared Load level
 * advances, and when playing the saved scene the progress is written to PlayerPrefs.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.SceneManagement;

public class GameTimer3 : MonoBehaviour {

    public GameObject timerBar;
    public GameObject successBanner;
    public TextMesh startedText;
    public MovingDove[] movingDove;
    public float time;
    bool gameWin;
    public bool gameLose;
    public bool isLose;
    float timer;
    float startTime;
    bool time1;
    int level;

    public void Start ()
    {
        // When this scene is the saved one, the saved level overrides Load.level.
        if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex)
        {
            level = Load.levelFromPlayerPrefs;
            Load.level = Load.levelFromPlayerPrefs;
        }
        else
            level = Load.level;

        // Gives the bar this object's width and a scale of 1, so it starts full.
        timerBar.GetComponent<RectTransform>().sizeDelta = new Vector2 ( GetComponent<RectTransform>().sizeDelta.x, timerBar.GetComponent<RectTransform>().sizeDelta.y );
        timerBar.transform.localScale = new Vector3 ( 1, 1, 1 );

        // Language 1 selects English; any other value selects Russian.
        if (Load.language == 1)
            LanguageManager.Instance.ChangeLanguage("en");
        else
            LanguageManager.Instance.ChangeLanguage("ru");

        LocalizationScript[] locSc = FindObjectsOfType<LocalizationScript>(); 
        for ( int i = 0; i < locSc.Length; i++ ) {
            locSc[i].setLocalization();
        }

        if ( level == 1 ) {
            startedText.text = LanguageManager.Instance.GetTextValue ( "Easy" );
        }

        if ( level == 2 ) {
            startedText.text = LanguageManager.Instance.GetTextValue ( "Medium" );
        }

        if ( level == 3 ) {
            startedText.text = LanguageManager.Instance.GetTextValue ( "Hard" );
        }

        // Two-second start delay: the difficulty label shows during the first second, and play
        // begins when one second remains.
        startTime = 2f;
        time1 = false;
        gameWin = false;
        isLose = false;

        for ( int i = 0; i < movingDove.Length; i++ ) {
            movingDove[i].reloadHealth ();
            movingDove[i].isWin = false;
        }
    }

    void Update () {

        if ( startTime > 0 ) {
            startTime -= Time.deltaTime;
        }

        // At that point the doves are started once, and the bar then loses 1/time of its width per
        // second; with time = 20 it empties in about 20 seconds.
        if ( startTime <= 1 ) {

            if ( !time1 ) {
                time1 = true;
                startedText.text = LanguageManager.Instance.GetTextValue ( "Go" );
                for ( int i = 0; i < movingDove.Length; i++ ) {
                    movingDove[i].startGame = true;
                }
            }


            if ( !gameLose ) {

                if ( timerBar.transform.localScale.x > 0 ) {

                    timerBar.transform.localScale -= new Vector3 ( 1 / time * Time.deltaTime, 0, 0 );
                }
            }
        }		

        // gameWin makes this run once, and isLose keeps a starved dove from turning into a win.
        if ( timerBar.transform.localScale.x <= 0 && !gameWin && !isLose ) {
            gameWin = true;
            successBanner.SetActive ( true );
            successBanner.GetComponent<EndGameBanner>().gameOver = true;

            for ( int i = 0; i < movingDove.Length; i++ ) {
                movingDove[i].startGame = false;
                movingDove[i].isWin = true;
            }

            Load.level++;
            Load.failCount = 0;

            // Uses the same save rule as ButtonsControll, except that finishing level 3 stores
            // scene 5 and level 1.
            if ( Load.level < 4 ) {
                if ( Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex ) {
                    Load.levelFromPlayerPrefs = Load.levelFromPlayerPrefs + 1;
                    PlayerPrefs.SetInt("level", Load.levelFromPlayerPrefs);
                    PlayerPrefs.Save();
                }
            }

            if ( Load.level == 4 ) {
                if ( Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex ) {
                    Debug.Log("save scene in prefs true");
                    Load.sceneFromPlayerPrefs = Load.sceneFromPlayerPrefs + 1;
                    Load.levelFromPlayerPrefs = 1;
                    PlayerPrefs.SetInt("level", 1);
                    PlayerPrefs.SetInt("scene", 5);
                    PlayerPrefs.Save();
                }
            }

        }

        // Clears "Go" in the last tenth of a second of the delay.
        if ( startTime <= 0.1f && startTime > 0 ) {
            startedText.text = string.Empty;
        }
    }
}
