/*
 * A level button that shows one of three indicator objects by comparing its level with the shared
 * sceneLevel. Pressing it plays a click sound, and releasing it either loads the scene whose build
 * index equals its level or switches from camera2 to camera3 and moves camera3 to that level's
 * panel. Start must run before a click, because OnMouseDown needs the AudioSource it fetches.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class StarterLevels : MonoBehaviour {

	public int level;
	/// <summary>
	/// Static, so every button shares this value; it starts at 1.
	/// </summary>
	public  static int sceneLevel = 1;
	public Camera camera2;
	public Camera camera3;
	public GameObject close;
	public GameObject play;
	public GameObject lastLevel;

	public AudioClip clickSound;
	 AudioSource source;


	/// <summary>
	/// With sceneLevel 3, for example, levels 1–2 show only lastLevel, level 3 shows lastLevel and
	/// play, and level 4 and above show only close.
	/// </summary>
	public void reload () {
		if (level < sceneLevel) {
			lastLevel.SetActive (true);
			play.SetActive (false);
			close.SetActive (false);
		} else if (level == sceneLevel) {
			lastLevel.SetActive (true);
			play.SetActive (true);
			close.SetActive (false);
		} else {
			lastLevel.SetActive (false);
			play.SetActive (false);
			close.SetActive (true);
		}
	}

	void Start () 
	{
		source = GetComponent<AudioSource>();
	}
	void OnMouseDown() {
		source.PlayOneShot(clickSound);
	}

	void OnMouseUp() {

		positionCamera ();
	}

	public void positionCamera () {

		// Level 9 loads no scene in this branch.
		if (Load.tutorial > level) {
			if (level != 9) {
				SceneManager.LoadScene(level);
			}
		} else {

			camera2.enabled = false;
			camera3.enabled = true;
			// Panels sit 30 units apart on x, e.g. level 4 at 160.
			switch (level) {
			case 1:
				camera3.transform.position = new Vector3 (70, 20, 0);
				break;
			case 2:
				camera3.transform.position = new Vector3 (100, 20, 0);
				break;
			case 3:
				camera3.transform.position = new Vector3 (130, 20, 0);
				break;
			case 4:
				camera3.transform.position = new Vector3 (160, 20, 0);
				break;
			case 5:
				camera3.transform.position = new Vector3 (190, 20, 0);
				break;
			case 6:
				camera3.transform.position = new Vector3 (220, 20, 0);
				break;
			case 7:
				camera3.transform.position = new Vector3 (250, 20, 0);
				break;
			case 8:
				camera3.transform.position = new Vector3 (280, 20, 0);
				break;
			case 9:
				camera3.transform.position = new Vector3 (310, 20, 0);
				break;
			}
				
		}

		

	}





}
