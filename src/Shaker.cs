/*
 * Shaking minigame. Each frame the progress bar drains by deltaTime/speed while its scale is
 * strictly between 0 and 1. A touch starting plays the bed animation, and a touch ending stops it.
 * Each move of the first touch adds the horizontal distance moved divided by 70. When the bar
 * reaches 1 before a loss, the win is flagged on Timer10, the success banner shows, and the level
 * advances and is saved.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Shaker : MonoBehaviour
{
	[Header("Main Objects")]
	public GameObject successBanner;

	public GameObject progressBar;
	public GameObject bed;
	public GameObject eyes;
	public GameObject zzz;
	public Timer10 timer;
	public float speed;
	public TextMesh startedText;
	public bool gameOver = false;
	public bool isLose = false;
	
	private Vector3 touch0Position;
	private Vector3 startTouchPosition;
	private float last = 0f;
	private float delta = 0f;


	
	
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// A bar at exactly 0 does not drain. Timer10.Start sets it to 0, so draining begins only
		// after the first growth.
		if (progressBar.transform.localScale.x > 0) {

				if (progressBar.transform.localScale.x < 1) {
						progressBar.transform.localScale -= new Vector3 (Time.deltaTime / speed, 0, 0);
				}
			
		}
		if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
							bed.GetComponent<Animation> ().Play ();
				}
		}

		if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Ended) {
							bed.GetComponent<Animation> ().Stop ();
				}
		}





		if (Input.touchCount > 0) {

				if (Input.GetTouch (0).phase == TouchPhase.Moved) {
						if (progressBar.transform.localScale.x <= 1 && !isLose) {
								
								Touch touch0 = Input.GetTouch (0);
								touch0Position = Camera.main.ScreenToWorldPoint (touch0.position); 
								// last persists between touches, so the first move of a new touch
								// is measured from where the previous touch ended.
								delta = last - touch0Position.x;
								last = touch0Position.x;
								
								startedText.text = delta.ToString ();

								// Example: moving 0.7 world units adds 0.01, so filling from empty
								// takes about 70 units of travel plus whatever drains meanwhile.
								progressBar.transform.localScale += new Vector3 (Mathf.Abs (delta)/70, 0, 0);

				if (progressBar.transform.localScale.x >= 1 && !gameOver && !isLose) {
                    timer.GetComponent<Timer10>().isWin = true;
                    gameOver = true;
			
					eyes.SetActive (false);
					zzz.GetComponent<Animation>().Stop();
					// Setting Timer10.gameLose stops its bar from shrinking after the win.
					timer.gameLose = true;
					successBanner.SetActive (true);
					
					successBanner.GetComponent<EndGameBanner>().gameOver = true;
									
					
    					Load.level++;
					Load.failCount = 0;
					
					// In the saved scene, levels below 4 advance the stored "level" key to match.
					if (Load.level < 4) {	
						if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene ().buildIndex) {	
							Load.levelFromPlayerPrefs++;
							PlayerPrefs.SetInt ("level", Load.levelFromPlayerPrefs);
							PlayerPrefs.Save ();
							}
					}
					// After level 3 in the saved scene, the stored progress moves on: "level"
					// resets to 1 and "scene" is written as 2.
					if (Load.level == 4) {
								
					
						if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene ().buildIndex) {	
							Load.sceneFromPlayerPrefs++;
							Load.levelFromPlayerPrefs = 1;
							PlayerPrefs.SetInt ("level", 1);
							PlayerPrefs.SetInt ("scene", 2);
							PlayerPrefs.Save ();
							}
					}
								



				} else {						
						// While the bar is below full, the eyes are shown.
						eyes.SetActive (true);
				}
			}
				}
					
		}

	}

}
