using System;

/// <summary>
/// The start: dotnet run --project example -- [SCENE] builds the scene (0 the menu, 1–8 the games,
/// or walker, grandpa, rod) and plays it from the commands read on standard input.
/// </summary>
public static class Program {
	public static int Main (string[] args) {
		string scene = args.Length > 0 ? args[0] : "0";
		if (!Scenes.Builders.ContainsKey (scene)) {
			Console.Error.WriteLine ("no scene " + scene + ": use 0-8, walker, grandpa or rod");
			return 1;
		}
		Host host = new Host ("PlayerPrefs.txt");
		host.Open (scene);
		string line;
		while ((line = Console.ReadLine ()) != null)
			host.Execute (line);
		return 0;
	}
}
