/*
 * Button for the shaking game's end banner. Press, leave and release behave like the other retry
 * button. After the nextDown animation it either re-runs Timer10.Start or changes scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class ReturnGameClick10 : MonoBehaviour {
		public Timer10 timer;
		public GameObject failBanner;
		public AudioClip clickSound;
	
		private AudioSource source;
		private bool isClick = false;
		private Animation anim;
		private int level;
	
	// Use this for initialization
	void Start () {
			anim = GetComponent<Animation> ();
			source = GetComponent<AudioSource> ();
	}
	


void OnMouseDown ()
{

				source.PlayOneShot (clickSound);
				anim.Play ("nextButtonAnim");
				isClick = true;

		}

		void OnMouseExit ()
		{
				if (isClick) {
						anim.Play ("nextDown");
						isClick = false;
				}
		}

		void OnMouseUp ()
		{
		
				// Only a press that began here and was not cancelled by leaving the button
				// triggers the action.
				if (isClick) {
						isClick = false;
						anim.Play ("nextDown");

						if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene ().buildIndex) {
								level = Load.levelFromPlayerPrefs;
								Load.level = Load.levelFromPlayerPrefs;
						} else {
								level = Load.level;
						}
						StartCoroutine (WaitAnimation ());
				}
		
		}

		IEnumerator WaitAnimation ()
		{
				yield return new WaitForSeconds (anim ["nextDown"].length);
				// Below level 4 the banner resets and hides and the timer restarts the round.
				// Otherwise a saved scene index of 2 sets viewTutorial and loads scene 0. Any
				// other index resets Load.level to 1 and loads scene 2.
				if (level < 4) {
						failBanner.GetComponent<EndGameBanner> ().reloadPositionAndAlpha ();
						failBanner.SetActive (false);
						timer.Start ();
				} else {
						if (Load.sceneFromPlayerPrefs == 2) {
								Load.viewTutorial = true;
								SceneManager.LoadScene (0);
						} else {
								Load.level = 1;
								SceneManager.LoadScene (2);
						}
				}
		
		}
}
