/*
 * Moves an end-of-game banner into view once gameOver is set, sliding its local y toward 0 at 50
 * units per second. On the first such frame it starts the dark background fade. For the object
 * named "FailPause" it may also show an Appodeal ad, depending on the active scene's build index
 * and Load.failCount. reloadPositionAndAlpha puts the banner back and rearms that first-frame
 * step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndGameBanner : MonoBehaviour
{
    public GameObject helpButton;
    public DarkBackgroundAlpha darkBackground;
    public bool gameOver;
    private Vector3 positionEnd;
    private Vector3 positionStart;
    private bool startAlpha = true;

    void Start()
    {
        // The start position is captured once and restored by reloadPositionAndAlpha.
        positionStart = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
        positionEnd = new Vector3(transform.localPosition.x, 0, transform.localPosition.z);
    }

    // Update is called once per frame
    void Update()
    {
        if (gameOver)
        {
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, positionEnd,  50 * Time.deltaTime);
            // startAlpha makes the fade and ad check run only once until reloadPositionAndAlpha
            // sets it again.
            if (startAlpha)
            {
                startAlpha = false;
                darkBackground.startAlphaChange = true;
                
                if(name.Equals("FailPause"))
                {
                    if ((SceneManager.GetActiveScene().buildIndex == 2 ||
                           SceneManager.GetActiveScene().buildIndex == 4 ||
                           SceneManager.GetActiveScene().buildIndex == 5 ||
                           SceneManager.GetActiveScene().buildIndex == 7))
                    {
                        AppodealAds.Unity.Api.Appodeal.show(1);
                    }

                    if ((SceneManager.GetActiveScene().buildIndex == 3 ||
                           SceneManager.GetActiveScene().buildIndex == 6 ||
                           SceneManager.GetActiveScene().buildIndex == 8))
                    {
                        // For these scenes an ad shows only when failCount is a multiple of 3,
                        // e.g. 3 or 6, but not 4.
                        if(Load.failCount % 3 == 0)
                            AppodealAds.Unity.Api.Appodeal.show(1);
                    }

                    if (SceneManager.GetActiveScene().buildIndex == 1)
                    {
                        // Here an ad shows on even counts, e.g. 2 or 4.
                        if(Load.failCount % 2 == 0)
                        AppodealAds.Unity.Api.Appodeal.show(1);
                    }
                }
            }
        }
    }

    public void reloadPositionAndAlpha()
    {
        // gameOver is not changed here, so if it is still true the banner slides in again on the
        // next Update.
        gameObject.transform.localPosition = positionStart;
        BackButtonHelp.startMoving = false;
        startAlpha = true;
        // For example, failCount 5 with pril1 false shows the help button, while failCount 4 hides
        // it.
        if (Load.failCount >= 5 && !Load.pril1)
        {
            helpButton.SetActive(true);
        }
        else
        {
            helpButton.SetActive(false);
        }
        darkBackground.reload();
    }
}
