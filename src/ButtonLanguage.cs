/*
 * Toggles the language between English and Russian after the release animation. The button's own
 * label decides the direction. The new code is stored in PlayerPrefs "language" and in
 * Load.language (1 for English, 2 for Russian), and the label is updated. Every LocalizationScript
 * in the scene is then refreshed and the prefs are saved.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SmartLocalization;

public class ButtonLanguage : MonoBehaviour {

	public TextMesh textMesh;
	public AudioClip clickSound;
	private bool isClick;
	private AudioSource source;
	private Animation anim;

	private void Start () {
		source = GetComponent<AudioSource> ();
		anim = GetComponent <Animation> ();
	}

	private void OnMouseDown () {
		source.PlayOneShot (clickSound);
		anim.Play ("nextButtonAnim");
		isClick = true;
	}

	private void OnMouseExit () {
		if (isClick == true) {
			anim.Play ("nextDown");
			isClick = false;
		}
	}

	private void OnMouseUp () {
		if (isClick == true) {
			isClick = false;
			anim.Play ("nextDown");
			StartCoroutine (WaitAnimation ());
		}
	}

	IEnumerator WaitAnimation () {
		yield return new WaitForSeconds (anim ["nextDown"].length);
		// Any label other than exactly "EN" counts as Russian, so the tap switches to English.
		if (textMesh.text.Equals ("EN")) {
			//русский язык
			SmartLocalization.LanguageManager.Instance.ChangeLanguage ("ru");
			PlayerPrefs.SetInt ("language", 2);
			Load.language = 2;								//реальный текущий язык
			textMesh.text = "RU";							//написать на кнопке текущий язык
			
		} else {
			//английский язык
			SmartLocalization.LanguageManager.Instance.ChangeLanguage ("en");
			PlayerPrefs.SetInt ("language", 1);
			Load.language = 1; 								//реальный текущий язык
			textMesh.text = "EN";							//написать на кнопке текущий язык
			
		}

		// The refresh runs after ChangeLanguage, so each text is set while the new language is
		// already active.
		LocalizationScript[] texts = Object.FindObjectsOfType<LocalizationScript>();

		for ( int i = 0; i < texts.Length; i++ ) {
			texts[i].setLocalization();
		}
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Sets only the label: 1 gives "EN" and any other value gives "RU". The language and the prefs
	/// are left unchanged.
	/// </summary>
	public void changeButton (int check) {
		if (check == 1) {
			textMesh.text = "EN";
		} else {
			textMesh.text = "RU";
		}
	}
}
