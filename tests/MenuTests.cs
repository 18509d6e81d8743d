/*
 * Drives the main menu through the Play helper, checking the console text that Play.Do captures.
 * Each Play.Start writes a fresh prefs file and reseeds Random, so every Start inside a test
 * begins an independent run. The cases cover the saved language and sound, which are written back
 * to prefs on each toggle. They also check the fade-out before Play loads either the tutorial or
 * the levels menu, and Escape quitting.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartShowsTheSavedLanguagePlaysMusicAndLogsTheScreen ()
	{
		// With english=1 saved, the assertions expect TitleRU shown and TitleEN hidden; the same
		// pairing follows a language click below.
		Play.Start ("needTutorial=1 isSound=1 english=1");
		string output = Play.Do ("run 0.1", "show TitleEN", "show TitleRU");
		Assert.Contains ("TitleEN active False", output);
		Assert.Contains ("TitleRU active True", output);
		// The pattern accepts either music1 or music2 starting on MainMenu.
		Assert.Matches (@"\[sound\] music[12] on MainMenu", output);
		Assert.Contains ("analytics: session start", output);
		Assert.Contains ("analytics: screen Menu", output);
	}

	[Fact]
	public void PlayFadesOutThenLoadsTheTutorialOnTheFirstRunAndTheLevelsMenuLater ()
	{
		// A null prefs argument leaves the file unwritten, so the menu runs on the example's
		// starting profile and Play leads to the tutorial.
		Play.Start (null);
		Assert.Contains ("texture Fade at (0, 0, 1280, 720) alpha 0.5", Play.Do ("run 0.5", "screen"));
		string output = Play.Do ("run 0.6", "click ButtonPlay", "screen", "show ButtonPlay");
		Assert.Contains ("texture Fade at (0, 0, 1280, 720) alpha 0.1", output);
		// Right after the click the button is already hidden but no scene has loaded; the load
		// comes once the fade finishes, checked after a further 1.2 seconds.
		Assert.DoesNotContain ("[scene]", output);
		Assert.Contains ("ButtonPlay active False", output);
		output = Play.Do ("run 1.2", "show Tutorial");
		Assert.Contains ("[scene] Game", output);
		Assert.Contains ("Tutorial active True", output);

		// The default prefs carry needTutorial=1, which sends Play to the levels menu instead of
		// the tutorial.
		Play.Start ();
		Assert.Contains ("[scene] LevelsMenu", Play.Do ("run 0.1", "click ButtonPlay", "run 1.2"));
	}

	[Fact]
	public void SoundOffIsSavedAndHoldsInTheMenuAndTheGame ()
	{
		Play.Start ();
		Play.Do ("run 0.1", "click ButtonSound");
		Assert.Contains ("isSound=0", Play.Do ("prefs"));

		Play.Start ("needTutorial=1 isSound=0 Foal2=0 Foal3=0");
		// Sound is already off on entering Level26: picking a coin and a foal and running 12
		// seconds must print no [sound] line, while the coin still counts.
		string output = Play.Level ("Level26") + Play.Do ("touch GoldCoin(Clone)", "touch Foal1(Clone)", "run 12");
		Assert.DoesNotContain ("[sound]", output);
		Assert.Contains ("Gold Coins: 1 of 2", Play.Do ("screen"));

		Play.Start ("needTutorial=1 isSound=0");
		// Turning sound back on from the menu starts music within 0.1 second and stores isSound=1.
		Assert.Contains ("[sound] music", Play.Do ("run 0.1", "click ButtonSound", "run 0.1"));
		Assert.Contains ("isSound=1", Play.Do ("prefs"));
	}

	[Fact]
	public void LanguageSwapsTheTitlesAndTheSpriteAndIsSaved ()
	{
		Play.Start ();
		// One click from the default profile hides TitleEN, shows the LanguageRU sprite and stores
		// english=1; a second click restores all three.
		string output = Play.Do ("run 0.1", "click ButtonLanguage", "show TitleEN", "show ButtonLanguage", "prefs");
		Assert.Contains ("TitleEN active False", output);
		Assert.Contains ("sprite=LanguageRU", output);
		Assert.Contains ("english=1", output);
		output = Play.Do ("click ButtonLanguage", "show TitleEN", "show ButtonLanguage", "prefs");
		Assert.Contains ("TitleEN active True", output);
		Assert.Contains ("sprite=LanguageEN", output);
		Assert.Contains ("english=0", output);
	}

	[Fact]
	public void EscapeQuitsAndStopsTheAnalyticsSession ()
	{
		Play.Start ();
		Assert.Contains ("analytics: session stop", Play.Do ("run 0.1", "key Escape"));
		Assert.True (Host.quit);
	}
}
