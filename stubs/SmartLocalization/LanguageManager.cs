// Stand-in for the SmartLocalization library: answers each key from the game's own language
// files (Languages/en.txt, Languages/ru.txt beside the program; plain key=value lines).
using System;
using System.Collections.Generic;
using System.IO;

namespace SmartLocalization {

public class LanguageManager {
	static LanguageManager instance;
	readonly Dictionary<string, string> texts = new Dictionary<string, string> ();

	public static LanguageManager Instance {
		get { return instance ?? (instance = new LanguageManager ()); }
	}

	/// <summary>Reads the strings of the language with this code.</summary>
	public void ChangeLanguage (string languageCode) {
		texts.Clear ();
		string path = Path.Combine (AppContext.BaseDirectory, "Languages", languageCode + ".txt");
		foreach (string line in File.ReadAllLines (path)) {
			int split = line.IndexOf ('=');
			if (split > 0)
				texts[line.Substring (0, split)] = line.Substring (split + 1);
		}
	}

	/// <summary>The text of the key in the language now in use; null when it has none.</summary>
	public string GetTextValue (string key) {
		return texts.TryGetValue (key, out string text) ? text : null;
	}
}
}
