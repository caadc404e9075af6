/*
 * Resets and starts rounds. Start records the starting positions of 12 drugs and 4 boxes, then
 * runs StartNewLevel. StartNewLevel moves them back, freezes every drug, and re-runs
 * gameTimer.Start. It activates drugs 6–8 for level 2 and 6–11 for level 3. soundController sets
 * all audio sources to volume 1 or 0 according to Load.isSound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class LevelController : MonoBehaviour
{
		public GameObject[] drugs;
		public GameObject[] boxes;

		public GameTimer gameTimer;
		private int level;
		public TextMesh starterText;
	
		/// <summary>
		/// Fixed sizes mean drugs needs at least 12 entries and boxes at least 4.
		/// </summary>
		private Vector3[] positionDrugs = new Vector3[12];
		private Vector3[] positionBoxes = new Vector3[4];


		void Start ()
		{

				for (int i = 0; i < 12; i++) {
						positionDrugs [i] = drugs [i].transform.position;
				}
		
				for (int i = 0; i < 4; i++) {
						positionBoxes [i] = boxes [i].transform.position;
				}

				StartNewLevel ();
				soundController ();
		}

		public void StartNewLevel ()
		{
				gameTimer.gameWin = false;
				

				if (Load.sceneFromPlayerPrefs == SceneManager.GetActiveScene ().buildIndex) {
						level = Load.levelFromPlayerPrefs;
						// Writing Load.level here lets GameTimer.Start, which reads Load.level,
						// use the same level.
						Load.level = Load.levelFromPlayerPrefs;
				} else {
						level = Load.level;
				}
				for (int i = 0; i < 12; i++) {
						drugs [i].transform.position = positionDrugs [i];		
				}

				for (int i = 0; i < 4; i++) {
						boxes [i].transform.position = positionBoxes [i];		
				}

				// Drugs stay frozen until GameTimer.Update releases them after the lead-in.
				for (int i = 0; i < 12; i++) {
						drugs [i].GetComponent<Rigidbody2D> ().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
				}
		
				if (level == 1) {	
						gameTimer.Start ();
			
				}
				if (level == 2) {	
						gameTimer.Start ();
						drugs [6].SetActive (true);
						drugs [7].SetActive (true);
						drugs [8].SetActive (true); 
			
				}
				if (level == 3) {	
						gameTimer.Start ();
						drugs [6].SetActive (true);
						drugs [7].SetActive (true);
						drugs [8].SetActive (true); 
						drugs [9].SetActive (true);
						drugs [10].SetActive (true);
						drugs [11].SetActive (true); 
			
				}
    
		}
		public void greatText() {
		starterText.text = "GREAT!";
		}


		private void soundController ()
		{
				print (Load.isMusic);
				print (Load.isSound);
				AudioSource[] allAudioSources = FindObjectsOfType (typeof(AudioSource)) as AudioSource[];
				if (Load.isSound) {
						foreach (AudioSource audioS in allAudioSources) {
								audioS.volume = 1f;
						}
						// Whichever branch runs, the object named "Sound" ends at 0.3.
						// GameObject.Find returns null if no such object exists, and the
						// GetComponent call would then throw.
						GameObject.Find ("Sound").GetComponent<AudioSource> ().volume = 0.3f;
				} else {
				
						foreach (AudioSource audioS in allAudioSources) {
								audioS.volume = 0f;
						}
						GameObject.Find ("Sound").GetComponent<AudioSource> ().volume = 0.3f;
				}
		}

}
