/*
 * Sets up the level when the scene starts: it picks the level (the saved one if the saved scene is
 * this scene), restarts the timer at 20, and sets every AudioSource's volume from the sound flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelController9 : MonoBehaviour {

    public Timer9 gameTimer;

    private int level = 1;

    private void Start() {
        StartNewLevel();
        soundController();
    }

    public void StartNewLevel() {
        gameTimer.gameLose = false;
        // When the saved scene index matches the active scene, the saved level also overwrites
        // Load.level.
        if(Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene().buildIndex) {
            level = Load.levelFromPlayerPrefs;
            Load.level = Load.levelFromPlayerPrefs;
        } else {
            level = Load.level;
        }
        // Time is set after Start, so 20 replaces any value Start assigns.
        gameTimer.Start();
        gameTimer.time = 20;
    }

    private void soundController() {
        AudioSource[] objs = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        if(Load.isSound) {            
            foreach(AudioSource soundObj in objs) {
                soundObj.volume = 1f;
            }
            // This runs after the loop, so it overrides the 1 the loop gave the Sound object.
            GameObject.Find("Sound").GetComponent<AudioSource>().volume = 0.3f;
        } else {
            foreach(AudioSource soundObj in objs) {
                soundObj.volume = 0f;
            }
            GameObject.Find("Sound").GetComponent<AudioSource>().volume = 0.3f;
        }
    }
}
