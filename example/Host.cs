/*
 * Stands in for the engine when the game runs from a console. The constructor fixes a 1280×720
 * screen and a prefs file. Open builds a scene through Scenes.Builders and runs one frame, and
 * Execute turns each typed line into frames, input state or messages sent to named objects. Step
 * advances PlayerLoop by a fixed 1/60 s and, if that frame requested a scene change, opens the
 * requested scene. Find and Show are static, so the scene builders can use them without a Host.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds a scene, runs its frames and turns typed commands into the
/// input that the engine would deliver.
/// </summary>
public class Host {
	/// <summary>
	/// Fixed length of each frame; "wait" divides its seconds by it, so wait 0.5 runs 30 frames.
	/// </summary>
	const float Frame = 1 / 60f;
	readonly string prefsFile;

	/// <summary>A landscape screen; PlayerPrefs kept in this file, so what Save wrote there is read again.</summary>
	public Host (string prefsFile) {
		this.prefsFile = prefsFile;
		PlayerPrefs.Use (prefsFile);
		Screen.width = 1280;
		Screen.height = 720;
	}

	/// <summary>Builds the scene (0–8, or walker, grandpa, rod) and runs its first frame.</summary>
	public void Open (string scene) {
		// A name such as walker is not a build index and is passed on as -1; "3" passes as 3.
		int buildIndex;
		if (!int.TryParse (scene, out buildIndex))
			buildIndex = -1;
		PlayerLoop.Clear (buildIndex);
		Scenes.Builders[scene] ();
		Step ();
	}

	/// <summary>
	/// Runs one frame and then takes at most one scene request. A known request goes through Open,
	/// which itself steps once, so a chain of requests is followed frame by frame.
	/// </summary>
	void Step () {
		PlayerLoop.Frame (Frame);
		int? next = PlayerLoop.TakeSceneRequest ();
		if (next == null)
			return;
		Console.WriteLine ("scene " + next);
		if (Scenes.Builders.ContainsKey (next.ToString ()))
			Open (next.ToString ());
		else
			Console.WriteLine ("no scene " + next + " in the build");
	}

	/// <summary>Any object of the scene by name, active or not.</summary>
	public static GameObject Find (string name) {
		// Returns the first match, so with duplicate names only the earliest object in
		// PlayerLoop.Objects is reachable; null when none matches.
		return PlayerLoop.Objects.FirstOrDefault (go => go.name == name);
	}

	public void Execute (string line) {
		// Splits on blanks but keeps a double-quoted run as one word without its quotes: click
		// "Level 1" gives click and Level 1.
		string[] words = Regex.Matches (line, "\"([^\"]*)\"|(\\S+)").Cast<Match> ()
			.Select (m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToArray ();
		if (words.Length == 0)
			return;
		try {
			Run (words[0], words.Skip (1).ToArray ());
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
			Console.WriteLine ("error: " + line + ": " + e.Message);
		}
	}

	void Run (string command, string[] args) {
		switch (command) {
		case "wait":
			int frames = (int) Math.Round (Number (args[0]) / Frame);
			for (int i = 0; i < frames; i++)
				Step ();
			break;
		// The held flag is set before OnMouseDown and cleared before OnMouseUp, and both messages
		// go out within one frame with no Step between.
		case "click":
			Input.mouseButtonHeld = true;
			Send (args[0], "OnMouseDown");
			Input.mouseButtonHeld = false;
			Send (args[0], "OnMouseUp");
			break;
		case "down":
			Input.mouseButtonHeld = true;
			Send (args[0], "OnMouseDown");
			break;
		case "up":
			Input.mouseButtonHeld = false;
			Send (args[0], "OnMouseUp");
			break;
		case "leave":
			Send (args[0], "OnMouseExit");
			break;
		case "pointerdown":
			Send (args[0], "OnPointerDown");
			break;
		case "pointerup":
			Send (args[0], "OnPointerUp");
			break;
		case "enter":
			Send (args[0], "OnTriggerEnter2D", args[1]);
			break;
		case "exit":
			Send (args[0], "OnTriggerExit2D", args[1]);
			break;
		case "mouse":
			Input.mousePosition = ToScreen (Number (args[0]), Number (args[1]));
			break;
		case "touch":
			// Each touch takes three words, a phase then world x and y, with the phase matched
			// ignoring case: touch began 0 0 moved 1 0 gives two touches.
			if (args.Length % 3 != 0)
				throw new ArgumentException ("touch PHASE X Y [PHASE X Y]");
			Input.touches = Enumerable.Range (0, args.Length / 3).Select (i => new Touch {
				phase = (TouchPhase) Enum.Parse (typeof (TouchPhase), args[3 * i], true),
				position = ToScreen (Number (args[3 * i + 1]), Number (args[3 * i + 2]))
			}).ToArray ();
			break;
		case "show":
			Console.WriteLine (Show (Object (args[0])));
			break;
		case "prefs":
			Console.WriteLine (File.Exists (prefsFile) ? File.ReadAllText (prefsFile).Trim () : "(nothing saved)");
			break;
		default:
			throw new ArgumentException ("unknown command");
		}
	}

	/// <summary>
	/// Invariant culture, so the decimal point is a dot whatever the machine's locale.
	/// </summary>
	static float Number (string text) {
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	/// <summary>A world point as the enabled camera shows it on the screen.</summary>
	static Vector3 ToScreen (float x, float y) {
		// The first enabled camera decides how world points map to pixels, so in the menu scene
		// only the title camera counts at start.
		Camera camera = UnityEngine.Object.FindObjectsOfType<Camera> ().FirstOrDefault (c => c.enabled);
		return camera.WorldToScreenPoint (new Vector3 (x, y, 0));
	}

	static GameObject Object (string name) {
		GameObject found = Find (name);
		if (found == null)
			throw new ArgumentException ("no object named " + name);
		return found;
	}

	void Send (string name, string message, string other = null) {
		GameObject target = Object (name);
		if (!PlayerLoop.Send (target, message, other == null ? null : Object (other)))
			Console.WriteLine (message + " not delivered to " + name + ": inactive or no enabled collider");
	}

	/// <summary>One line: active or not, position, rotation, scale and each component's public fields.</summary>
	public static string Show (GameObject go) {
		Transform t = go.transform;
		string text = go.name + (go.activeInHierarchy ? " active" : " inactive") + " position " + t.position
			+ " rotation " + Value (t.eulerAngles.z) + " scale " + t.localScale;
		foreach (Component c in go.GetComponents<Component> ()) {
			if (c is Transform)
				continue;
			text += " | " + c.GetType ().Name;
			// Only public instance fields are listed, so properties and private state are left
			// out.
			foreach (FieldInfo field in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance))
				text += " " + field.Name + "=" + Value (field.GetValue (c));
		}
		return text;
	}

	static string Value (object value) {
		// Order matters: a string is also IEnumerable and would otherwise print as characters, and
		// a collection over 12 items prints only its count. 1.23456f prints as 1.235.
		if (value is float f)
			return f.ToString ("0.###", CultureInfo.InvariantCulture);
		if (value is string s)
			return "\"" + s + "\"";
		if (value is ICollection many && many.Count > 12)
			return "[" + many.Count + " items]";
		if (value is IEnumerable list)
			return "[" + string.Join (", ", list.Cast<object> ().Select (Value)) + "]";
		return value == null ? "null" : value.ToString ();
	}
}
