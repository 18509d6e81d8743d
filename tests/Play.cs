using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts the example as its Main does, on a PlayerPrefs file of the test's own, and plays commands.
static class Play
{
	// PREFS lines "key=value"; null starts from the example's starting profile.
	public static void Start (string prefs = "needTutorial=1 isSound=1", int seed = 1)
	{
		path = Path.Combine (Path.GetTempPath (), "pony-prefs-" + Guid.NewGuid () + ".txt");
		if (prefs != null)
			File.WriteAllText (path, File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "profile.txt")) + prefs.Replace (' ', '\n') + "\n");
		Restart (seed);
	}

	static string path;

	// The program started again on the same PlayerPrefs file.
	public static void Restart (int seed = 1)
	{
		UnityEngine.Random.InitState (seed);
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

	// Touches the first COUNT foals (all Foal1 where only Foal1 is unlocked) and leads them home.
	public static string Bring (int count)
	{
		for (int k = 1; k <= count; k++)
			Do ("touch Foal1(Clone)#" + k);
		return Do ("touch House", "run 8");
	}

	// From the menu into a level through the levels menu.
	public static string Level (string name)
	{
		return Do ("run 0.1", "click ButtonPlay", "run 1.2", "level " + name, "run 0.2");
	}
}
