/*
 * Times the memory round. It sets the level and language, shows the difficulty label and starts
 * ButtonsControll's sequence. After the start delay a timer bar of time seconds shrinks unless
 * gameWin is set; ButtonsControll clears that flag when input opens and sets it on a win or a
 * wrong press. An empty bar without a win is a loss.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.SceneManagement;

public class GameTimer5 : MonoBehaviour {

    public GameObject timerBar;
    public ButtonsControll buttonsControll;
    public GameObject failBanner;
    public TextMesh startedText;
    public float time;
    public bool gameWin;
    bool gameLose;
    float timer;
    float startTime;
    float endTimeLabel;
    bool time1;
    bool time4;
    int level;

    /// <summary>
    /// Public so ReturnGameClick5 can call it again to restart after a loss.
    /// </summary>
    public void Start ()
    {
        if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex)
        {
            level = Load.levelFromPlayerPrefs;
            Load.level = Load.levelFromPlayerPrefs;
        }
        else
            level = Load.level;

        timerBar.GetComponent<RectTransform>().sizeDelta = new Vector2 ( GetComponent<RectTransform>().sizeDelta.x, timerBar.GetComponent<RectTransform>().sizeDelta.y );
        timerBar.transform.localScale = new Vector3 ( 1, 1, 1 );

        if (Load.language == 1)
            LanguageManager.Instance.ChangeLanguage("en");
        else
            LanguageManager.Instance.ChangeLanguage("ru");

        LocalizationScript[] locSc = FindObjectsOfType<LocalizationScript>(); 
        for ( int i = 0; i < locSc.Length; i++ ) {
            locSc[i].setLocalization();
        }

        // The delay grows by one second per level, matching the one extra button that
        // ButtonsControll flashes per level at one per second.
        if ( level == 1 ) {
            startedText.text = LanguageManager.Instance.GetTextValue ( "Easy" );
            time = 10;
            startTime = 7;
        }

        if ( level == 2 ) {
            startedText.text = LanguageManager.Instance.GetTextValue ( "Medium" );
            time = 10;
            startTime = 8;
        }

        if ( level == 3 ) {
            startedText.text = LanguageManager.Instance.GetTextValue ( "Hard" );
            time = 10;
            startTime = 9;
        }


        // Clears the difficulty label one second in. At level 1, for example, the label clears
        // when startTime reaches 6, and "Go" shows at 1.
        endTimeLabel = startTime - 1;
        time1 = false;
        time4 = false;
        gameLose = false;

        buttonsControll.generationCombination ( level );

    }

    void Update () {

        if ( startTime > 0 ) {

            startTime -= Time.deltaTime;
        }

        if ( startTime <= endTimeLabel && !time1 ) {
            time1 = true;
            startedText.text = string.Empty;
        }

        if ( startTime <= 1 ) {

            if ( !time4 ) {
                time4 = true;
                startedText.text = LanguageManager.Instance.GetTextValue ( "Go" );
            }

            if ( !gameWin ) {

                if ( timerBar.transform.localScale.x > 0 ) {

                    // The bar loses 1/time per second, so time = 10 empties it in about ten
                    // seconds.
                    timerBar.transform.localScale -= new Vector3 ( 1 / time * Time.deltaTime,0,0 );
                }
            }
        }		

        // isWin prevents a loss after the sequence is completed, and gameLose makes this run once;
        // isLose tells ButtonsControll not to declare a win afterwards.
        if ( timerBar.transform.localScale.x <= 0 && !gameLose && !buttonsControll.isWin ) {

            buttonsControll.isLose = true;
            gameLose = true;
            failBanner.SetActive ( true );
            failBanner.GetComponent<EndGameBanner>().gameOver = true;
            Load.failCount++;
        }

        if ( startTime <= 0.1f && startTime > 0 ) {
            startedText.text = string.Empty;
        }
    }
}
