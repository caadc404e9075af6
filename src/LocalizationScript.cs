using UnityEngine;
using SmartLocalization;

/// <summary>
/// A label whose text is read again in the language now in use.
/// </summary>
public class LocalizationScript : MonoBehaviour {

	public string key;

	public void setLocalization () {
		GetComponent<TextMesh> ().text = LanguageManager.Instance.GetTextValue (key);
	}
}
