/*
 * Checks game rules reached through the levels menu: analytics and ad calls, bonus time bought by
 * failed tries, target placement per set, winning, pausing, camera presets, the tutorial flag, the
 * magnet, health, locked characters and saved completion. Each case starts from its own prefs file
 * with Play.Start and enters a level with Play.Level. It then asserts on Play.Do output, sometimes
 * reading components, MagnetController's static fields or MadLevelProfile directly.
 */
using MadLevelManager;
using UnityEngine;
using Xunit;

public class RuleTests
{
	[Fact]
	public void AnalyticsAndAdsSendSessionsScreensEventsBannersAndInterstitials ()
	{
		Play.Start ();
		string output = Play.Level ("Level1");
		// Entering Level1 must start the session, report the Levels1 screen and the unlocked
		// event, and show a banner.
		foreach (string line in new[] { "analytics: session start", "analytics: screen Levels1", "analytics: event Level1 / Unlocked", "ads: banner shown" })
			Assert.Contains (line, output);
		// After the 60-second timer has run out, the tap shows an interstitial that is prepared
		// again on the very next line. The banner is hidden just before the levels menu loads, and
		// the adjacent-line assertions pin both orders.
		output = Play.Do ("run 60.5", "tap 600 500", "run 0.1");
		Assert.Contains ("ads: interstitial shown\n[log] ads: interstitial prepared", output);
		Assert.Contains ("ads: banner hidden\n[scene] LevelsMenu", output);
	}

	[Theory]
	[InlineData (0, 60, "")]
	[InlineData (1, 61, "\nAttempt 1 bonus time +1 sec.")]
	[InlineData (7, 68, "\nAttempt 7 bonus time +8 sec.")]
	[InlineData (12, 77, "\nAttempt 12 bonus time +17 sec.")]
	[InlineData (25, 220, "\nAttempt 25 bonus time +160 sec.")]
	public void FailedTriesBuyBonusSeconds (int failures, int seconds, string attempt)
	{
		Play.Start ("needTutorial=1 Level1=" + failures);
		Play.Level ("Level1");
		string output = Play.Do ("screen");
		// The timer label is expected one below the total; for example, 7 failures give 68 seconds
		// and the label "67".
		Assert.Contains ("label \"" + (seconds - 1) + "\"", output);
		// The message keeps the base 60 seconds and appends the attempt line only when there was
		// at least one failure.
		Assert.Contains ("You have 60 sec." + attempt + "\" at", output);
	}

	[Fact]
	public void EachSetPlacesItsOwnLevelsTargets ()
	{
		// Foal2=0 and Foal3=0 leave only Foal1 unlocked, so every foal target spawns as
		// Foal1(Clone).
		Play.Start ("needTutorial=1 Foal2=0 Foal3=0");
		string output = Play.Level ("Level25") + Play.Do ("show Bonuses", "screen");
		Assert.Contains ("Foal1(Clone) x15, GoldStar(Clone) x5, SilverCoin(Clone) x26", output);
		Assert.Contains ("Stars: 0 of 5", output);

		Play.Start ("needTutorial=1 Foal2=0 Foal3=0");
		// A set-two level must not show the first set's Levels1 object. It places four foals, one
		// star and four Bot1 clones, and the pointer lists those same four foals.
		output = Play.Level ("Conf2Lev11") + Play.Do ("show Bonuses", "show SpawnPointsBot", "show Raw");
		Assert.DoesNotContain ("Levels1", output);
		Assert.Contains ("Foal1(Clone) x4, GoldStar(Clone), SilverCoin(Clone) x26", output);
		Assert.Contains ("Bot1(Clone) x4", output);
		Assert.Contains ("list_targets=[Foal1(Clone), Foal1(Clone), Foal1(Clone), Foal1(Clone)]", output);
	}

	[Fact]
	public void WinNeedsEveryTarget ()
	{
		Play.Start ("needTutorial=1 Foal2=0 Foal3=0");
		Play.Level ("Level4");
		// Bringing the single foal fills the pony count to 1 of 1 but gives no win; only touching
		// the gold star as well shows the Win texture.
		string output = Play.Bring (1) + Play.Do ("screen");
		Assert.Contains ("Ponies Found: 1 of 1", output);
		Assert.DoesNotContain ("texture Win", output);
		Assert.Contains ("texture Win", Play.Do ("touch GoldStar(Clone)", "run 0.1", "screen"));
	}

	[Fact]
	public void PauseHoldsTheTimerSoTheLevelIsLostOnlyAfterContinue ()
	{
		Play.Start ();
		Play.Level ("Level1");
		// Escape pauses the level, and 70 paused seconds, more than the 60-second timer, do not
		// lose it; after the continue tap, another 60 seconds do.
		Assert.DoesNotContain ("texture Loose", Play.Do ("key Escape", "run 70", "screen"));
		Assert.Contains ("texture Loose", Play.Do ("tap 600 300", "run 60", "screen"));
	}

	[Fact]
	public void CameraPresetsWrapFromTheLastToTheFirst ()
	{
		// cameraParams=6 is the last preset, and the tap wraps it to 0, saving it and applying
		// that preset's distance, height and damping.
		Play.Start ("needTutorial=1 cameraParams=6");
		Play.Level ("Level1");
		Assert.Contains ("distanceDefault=44, height=22, rotationDamping=0.1", Play.Do ("show Camera"));
		string output = Play.Do ("tap 1150 180", "prefs", "show Camera");
		Assert.Contains ("cameraParams=0", output);
		Assert.Contains ("distanceDefault=8, height=2, rotationDamping=2", output);
	}

	[Fact]
	public void TutorialFlagIsSavedWhenTheTutorialStarts ()
	{
		Play.Start (null);
		// Merely reaching the tutorial from the starting profile saves needTutorial=1, so a
		// restart on the same file goes straight to the levels menu.
		Play.Do ("run 0.1", "click ButtonPlay", "run 1.2", "run 1");
		Assert.Contains ("needTutorial=1", Play.Do ("prefs"));
		Play.Restart ();
		Assert.Contains ("[scene] LevelsMenu", Play.Do ("run 0.1", "click ButtonPlay", "run 1.2"));
	}

	[Fact]
	public void MagnetPickedWhileOneRunsAddsItsSeconds ()
	{
		// With 60 magnet seconds already stored, picking another magnet and waiting 46 seconds
		// still leaves it active with 70 to 75 seconds remaining.
		Play.Start ("needTutorial=1 magnet=60");
		Play.Level ("Conf2Lev1");
		Play.Do ("touch Magnet(Clone)", "run 46");
		Assert.True (MagnetController.isMagnet);
		Assert.InRange (MagnetController.magmetTimer, 70, 75);
	}

	[Fact]
	public void HealthReachingZeroLosesTheLevelOnce ()
	{
		Play.Start ();
		Play.Level ("Conf2Lev1");
		HealthController health = GameObject.Find ("PlayerSetup").GetComponent<HealthController> ();
		// Health is lowered in two calls; the level is lost with LooseKilled, one failure is
		// recorded as Conf2Lev1=1, and health ends at exactly 0.
		health.AddHealth (-3);
		health.AddHealth (-1);
		string output = Play.Do ("run 0.1", "screen", "prefs");
		Assert.Contains ("texture LooseKilled", output);
		Assert.Contains ("Conf2Lev1=1", output);
		Assert.Equal (0, health.health);
	}

	[Fact]
	public void LockedCharacterFallsBackToTheFirst ()
	{
		// player=1 asks for the second character, but without Mother2=1 it stays locked and
		// Mother1 is used; saving Mother2=1 lets the choice take effect.
		Play.Start ("needTutorial=1 player=1");
		Play.Level ("Level1");
		string output = Play.Do ("show Mother1", "show Mother2", "show PlayerSetup");
		Assert.Contains ("Mother1 active True", output);
		Assert.Contains ("Mother2 active False", output);
		Assert.Contains ("_goPonyMom=Mother1", output);

		Play.Start ("needTutorial=1 player=1 Mother2=1");
		Play.Level ("Level1");
		output = Play.Do ("show Mother1", "show Mother2", "show PlayerSetup");
		Assert.Contains ("Mother1 active False", output);
		Assert.Contains ("_goPonyMom=Mother2", output);
	}

	[Fact]
	public void CompletedLevelStaysCompletedAfterARestart ()
	{
		Play.Start ("needTutorial=1 Foal2=0 Foal3=0");
		Play.Level ("Level2");
		// Bringing both foals completes Level2; after a restart on the same prefs file its star
		// property is still set, while Level3's is not.
		Play.Bring (2);
		Play.Restart ();
		Assert.True (MadLevelProfile.IsPropertyEnabled ("Level2", "star"));
		Assert.False (MadLevelProfile.IsPropertyEnabled ("Level3", "star"));
	}
}
