/*
 * StartNewLevel takes the level from prefs or from Load, clears the timer's lose flag and calls
 * the timer's Start itself. Start then sets every AudioSource to volume 1 or 0 according to
 * Load.isSound, with the Sound source at 0.3 either way.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelController3 : MonoBehaviour
{
    public GameTimer3 gameTimer;
    private int level = 1;

    void Start()
    {
        StartNewLevel();
        soundController();
    }

    public void StartNewLevel()
    {
        gameTimer.gameLose = false;
        if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex)
        {
            level = Load.levelFromPlayerPrefs;
            // Load.level is set to the saved level as well, so the two agree.
            Load.level = Load.levelFromPlayerPrefs;
        }
        else
        {
            level = Load.level;
        }
        gameTimer.Start();
    }

    private void soundController()
    {
        AudioSource[] audios = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        if (Load.isSound)
        {
            foreach (AudioSource a in audios)
            {
                a.volume = 1;
            }
            GameObject.Find("Sound").GetComponent<AudioSource>().volume = 0.3f;
        }
        else
        {
            foreach (AudioSource a in audios)
            {
                a.volume = 0;
            }
            GameObject.Find("Sound").GetComponent<AudioSource>().volume = 0.3f;
        }
    }
}
