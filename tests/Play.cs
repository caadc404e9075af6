using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does, from a fresh process state with its own PlayerPrefs file,
/// and drives it with the start's commands.
/// </summary>
public abstract class Play : IDisposable {
	// The game's static state as a new process has it, put back before each start.
	static readonly Dictionary<FieldInfo, object> initial = new[] { typeof (Load), typeof (StarterLevels), typeof (BackButtonHelp) }
		.SelectMany (type => type.GetFields (BindingFlags.Static | BindingFlags.Public)).ToDictionary (field => field, field => field.GetValue (null));
	readonly string prefs = Path.GetTempFileName ();
	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;
	Host host;

	protected Play () {
		Console.SetOut (output);
	}

	/// <summary>Opens the scene with these PlayerPrefs saved ("scene=3 level=2").</summary>
	protected void Start (string scene, string saved = "") {
		File.WriteAllText (prefs, saved.Replace (' ', '\n'));
		foreach (KeyValuePair<FieldInfo, object> field in initial)
			field.Key.SetValue (null, field.Value);
		Input.touches = new Touch[0];
		Input.mousePosition = new Vector3 ();
		host = new Host (prefs);
		host.Open (scene);
	}

	/// <summary>The menu with this game saved as reached, then its level button.</summary>
	protected void FromMenu (int scene, int level) {
		Start ("0", "scene=" + scene + " level=" + level);
		Do ("click \"Level " + scene + "\"", "wait 0.02");
		Assert.Equal (scene, UnityEngine.SceneManagement.SceneManager.GetActiveScene ().buildIndex);
	}

	protected void Do (params string[] lines) {
		foreach (string line in lines)
			host.Execute (line);
	}

	protected static GameObject Get (string name) {
		return Host.Find (name);
	}

	protected static T Get<T> (string name) {
		return Host.Find (name).GetComponent<T> ();
	}

	protected static bool Active (string name) {
		return Host.Find (name).activeInHierarchy;
	}

	protected static string Text (string name) {
		return Get<TextMesh> (name).text;
	}

	protected string Output {
		get { return output.ToString (); }
	}

	protected string Saved {
		get { return string.Join (" ", File.ReadAllLines (prefs).OrderBy (line => line)); }
	}

	protected int Count (string text) {
		return Output.Split ('\n').Count (line => line.Contains (text));
	}

	public void Dispose () {
		Console.SetOut (console);
		File.Delete (prefs);
	}
}
