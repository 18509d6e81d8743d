// Stand-in for the level-manager asset (MadLevelManager): the level configuration that the host
// gives in order, MadLevel.currentLevelName and LoadNext, and the level profile kept in PlayerPrefs.
using System.Collections.Generic;
using UnityEngine;

namespace MadLevelManager
{
	public static class MadLevel
	{
		static List<KeyValuePair<string, string>> configuration = new List<KeyValuePair<string, string>> ();
		static string chosenLevel;

		// The host's level configuration, in order: each level with the scene it is played in.
		public static void Configure (List<KeyValuePair<string, string>> levels)
		{
			configuration = levels;
			chosenLevel = null;
		}

		// The chosen level while its scene is loaded, else the first level of the loaded scene.
		public static string currentLevelName {
			get {
				string first = null;
				foreach (KeyValuePair<string, string> level in configuration) {
					if (level.Value != Application.loadedLevelName)
						continue;
					if (level.Key == chosenLevel)
						return chosenLevel;
					if (first == null)
						first = level.Key;
				}
				return first;
			}
		}

		public static void LoadLevelByName (string levelName)
		{
			foreach (KeyValuePair<string, string> level in configuration)
				if (level.Key == levelName) {
					chosenLevel = levelName;
					Application.LoadLevel (level.Value);
					return;
				}
			Debug.Log ("Level " + levelName + " is not configured");
		}

		public static void LoadNext ()
		{
			int current = configuration.FindIndex (level => level.Key == currentLevelName);
			if (current + 1 < configuration.Count)
				LoadLevelByName (configuration [current + 1].Key);
			else
				Debug.Log ("There is no level after " + currentLevelName);
		}
	}

	public static class MadLevelProfile
	{
		const string prefix = "MadLevelProfile_";

		public static bool IsPropertyEnabled (string levelName, string property)
		{
			return PlayerPrefs.GetInt (prefix + levelName + "_" + property) == 1;
		}

		public static void SetPropertyEnabled (string levelName, string property, bool enabled)
		{
			PlayerPrefs.SetInt (prefix + levelName + "_" + property, enabled ? 1 : 0);
		}

		public static void SetCompleted (string levelName, bool completed)
		{
			PlayerPrefs.SetInt (prefix + levelName + "_completed", completed ? 1 : 0);
		}

		public static void Save ()
		{
			PlayerPrefs.Save ();
		}
	}
}
