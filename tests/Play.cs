using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts the example as its Main does, on a PlayerPrefs file of the test's own, and plays commands.
static class Play
{
	// PREFS lines "key=value"; null starts from the example's starting profile.
	public static void Start (string prefs = "needTutorial=1\nisSound=1", int seed = 1)
	{
		string path = Path.Combine (Path.GetTempPath (), "pony-prefs-" + Guid.NewGuid () + ".txt");
		if (prefs != null)
			File.WriteAllText (path, File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "profile.txt")) + prefs.Replace (' ', '\n') + "\n");
		UnityEngine.Random.InitState (seed);
		Do ("");
		Example.Start (path);
	}

	// The commands' output.
	public static string Do (params string[] commands)
	{
		TextWriter before = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			foreach (string command in commands)
				Example.Command (command);
		} finally {
			Console.SetOut (before);
		}
		Assert.DoesNotContain ("[exception]", output.ToString ());
		return output.ToString ();
	}

	// From the menu into a level through the levels menu.
	public static string Level (string name)
	{
		return Do ("run 0.1", "click ButtonPlay", "run 1.2", "level " + name, "run 0.2");
	}
}
