/*
 * Exercises gameplay end to end through the Play harness, which seeds player prefs with
 * Play.Start, loads a level with Play.Level and replays text commands with Play.Do. Play.Do
 * returns the harness output, and each test searches it for expected text. Every test calls
 * Play.Start first, so no state carries over from an earlier test. Screen taps are given as pixel
 * coordinates.
 */
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Prefs seed for Play.Start, as space-separated key=value pairs, with Foal2 and Foal3 set to
	/// 0.
	/// </summary>
	const string onlyFoal1 = "needTutorial=1 isSound=1 Foal2=0 Foal3=0";

	[Fact]
	public void TheLevelsMenuPlaysMusicAndLoadsTheChosenLevel ()
	{
		Play.Start ();
		// The music check runs only on output after the LevelsMenu scene marker, so a sound logged
		// before that scene cannot satisfy it.
		string output = Play.Do ("run 0.1", "click ButtonPlay", "run 1.2", "run 0.1");
		Assert.Contains ("[sound] music", output.Substring (output.IndexOf ("[scene] LevelsMenu")));
		output = Play.Do ("level Level3", "run 0.1");
		Assert.Contains ("[scene] Game", output);
		Assert.Contains ("[log] Level3", output);
	}

	[Fact]
	public void LevelStartPlacesTheTargetsStartsTheTimerAndTheCameraPreset ()
	{
		// Level26=2 seeds the saved try count, and the HUD then reports Attempt 2 with a +2 sec
		// bonus; cameraParams=3 selects the preset checked below.
		Play.Start ("needTutorial=1 isSound=1 Foal1=0 Foal3=0 cameraParams=3 Level26=2");
		string output = Play.Level ("Level26") + Play.Do ("screen", "show Bonuses", "show Camera");
		Assert.Contains ("children: Foal2(Clone) x15, GoldStar(Clone) x5, GoldCoin(Clone) x2, SilverCoin(Clone) x26, Clock(Clone), Heart(Clone), Magnet(Clone)", output);
		Assert.Contains ("You have 70 sec.\nAttempt 2 bonus time +2 sec.", output);
		Assert.Contains ("label \"71\"", output);
		Assert.Contains ("distanceDefault=27, height=7, rotationDamping=0.3", output);
		Assert.Contains ("analytics: event Level26 / Unlocked", output);
		Assert.Contains ("ads: banner shown", output);
	}

	[Fact]
	public void HudCountsFoalsCoinsStarsAndShowsTheTimer ()
	{
		Play.Start (onlyFoal1);
		Play.Level ("Level26");
		// Play.Bring(1) brings one foal home, so the HUD below reads 1 of 15.
		Play.Bring (1);
		string output = Play.Do ("touch GoldCoin(Clone)", "touch SilverCoin(Clone)", "screen");
		Assert.Contains ("\"Ponies Found: 1 of 15\"", output);
		Assert.Contains ("\"Gold Coins: 1 of 2\"", output);
		Assert.Contains ("\"Stars: 0 of 5\"", output);
		Assert.Contains ("\"Silver Coins: 1\"", output);
		Assert.Contains ("label \"61\"", output);
	}

	[Fact]
	public void SilverCoinsDropEveryThreeSecondsUpToTheCapAndClocksHeartsAndMagnetsDrop ()
	{
		Play.Start ();
		Play.Level ("Conf2Lev1");
		// The check runs three seconds in, which is one drop interval, and expects one coin more
		// than Level26 starts with.
		Assert.Contains ("SilverCoin(Clone) x27, Clock(Clone), Heart(Clone), Magnet(Clone)", Play.Do ("run 3", "show Bonuses"));
		// At 80 seconds twenty-six intervals have passed, but the count stops at 50, which is the
		// cap.
		Assert.Contains ("SilverCoin(Clone) x50, Clock(Clone) x3, Heart(Clone) x3, Magnet(Clone) x2", Play.Do ("run 77", "show Bonuses"));
		// Six more seconds, two further intervals, leave the count at 50, so the cap still holds.
		Assert.Contains ("SilverCoin(Clone) x50,", Play.Do ("run 6", "show Bonuses"));
		// The next try starts its own count.
		Assert.Contains ("SilverCoin(Clone) x27,", Play.Do ("key Escape", "tap 600 400", "run 3.2", "show Bonuses"));
	}

	[Fact]
	public void PickUpsCountPlayTheirSoundAndDisappear ()
	{
		Play.Start ();
		Play.Level ("Level26");
		// Each pickup is touched once; the bonus list checked next must have lost the touched
		// clock and heart and one star and gold coin.
		string output = Play.Do ("touch GoldCoin(Clone)", "touch GoldStar(Clone)", "touch SilverCoin(Clone)", "touch Clock(Clone)", "touch Heart(Clone)");
		foreach (string sound in new[] { "gold", "star", "silver", "clock" })
			Assert.Contains ("[sound] " + sound + " on PlayerSetup", output);
		output = Play.Do ("screen", "show Bonuses", "show PlayerSetup", "prefs");
		// The star count falls from 5 to 4 and the gold count from 2 to 1, which confirms that a
		// touched bonus is removed.
		Assert.Contains ("GoldStar(Clone) x4, GoldCoin(Clone), SilverCoin(Clone) x24, Magnet(Clone)", output);
		Assert.Contains ("label \"74\"", output);
		Assert.Contains ("health=4", output);
		Assert.Contains ("countSilverCoins=2", output);
	}

	[Fact]
	public void MagnetPullsTheBonusesInForItsSecondsThenGoes ()
	{
		Play.Start ();
		Play.Level ("Level1");
		string output = Play.Do ("touch Magnet(Clone)", "run 0.1", "show PlayerSetup", "show Magnet");
		Assert.Contains ("children: Mother1, Mother2, Raw, Magnet", output);
		// After 0.1 s the timer reads 4.9, so the magnet lasts 5 s.
		Assert.Contains ("isMagnet=True, magmetTimer=4.9", output);
		// At 4.6 s the magnet is still active and has already pulled silver coins to the player.
		Assert.Contains ("Silver Coins: 27", Play.Do ("run 4.5", "screen"));
		// At 5.1 s the timer has run out, so the Magnet child is gone and the static flag is
		// cleared.
		Assert.Contains ("children: Mother1, Mother2, Raw\n", Play.Do ("run 0.5", "show PlayerSetup"));
		Assert.False (MagnetController.isMagnet);
	}

	[Fact]
	public void TheJoystickMovesAndTurnsTheMotherAndPlaysHerGaits ()
	{
		Play.Start ();
		Play.Level ("Level1");
		// A full stick push gives Gallop, 0.3 gives Trot and a centred stick gives Idle, each read
		// 0.1 s after the change.
		string output = Play.Do ("stick 1 0", "run 1", "show PlayerSetup", "run 2", "show Mother1", "stick 0.3 0", "run 0.1", "show Mother1", "stick 0 0", "run 0.1", "show Mother1");
		Assert.Contains ("PlayerSetup active True, position (-2.00, 0.00, -10.00), rotation (0.00, 90.00, 0.00)", output);
		Assert.Contains ("playing=Gallop", output);
		Assert.Contains ("playing=Trot", output);
		Assert.Contains ("playing=Idle", output);
	}

	[Fact]
	public void TouchedFoalFollowsWithItsSoundAndGaitsAndIsFoundAtTheHouse ()
	{
		Play.Start (onlyFoal1);
		Play.Level ("Level2");
		string output = Play.Do ("touch Foal1(Clone)", "run 0.1", "touch Foal1(Clone)", "stick 0.7 0", "run 0.2", "show Foal1(Clone)");
		// The foal is touched twice but its sound must play only once.
		Assert.Single (System.Text.RegularExpressions.Regex.Matches (output, @"\[sound\] pony"));
		Assert.Contains ("isFolloverNow=True", output);
		Assert.Contains ("playing=Tarsus", output);
		Assert.Contains ("playing=Gallop", Play.Do ("stick 1 0", "run 0.1", "show Foal1(Clone)"));
		// The foal has eight seconds to reach the house after it is touched.
		output = Play.Do ("stick 0 0", "touch House", "run 8", "show Foal1(Clone)", "screen");
		Assert.Contains ("isFolloverNow=False, isFollowerHome=True", output);
		Assert.Contains ("Ponies Found: 1 of 2", output);
	}

	[Fact]
	public void WinShowsItsScreenSavesTheLevelAndNextLoadsTheNextLevel ()
	{
		Play.Start (onlyFoal1);
		Play.Level ("Level2");
		string output = Play.Bring (2) + Play.Do ("screen", "prefs");
		Assert.Contains ("ads: interstitial shown", output);
		Assert.Contains ("texture Win", output);
		Assert.Contains ("MadLevelProfile_Level2_star=1", output);
		Assert.Contains ("MadLevelProfile_Level2_completed=1", output);
		// A tap at (600, 300) on the win screen loads the next level, Level3.
		Assert.Contains ("[log] Level3", Play.Do ("tap 600 300", "run 0.1"));
	}

	[Fact]
	public void LosingOnTimeShowsTheLoseScreenAndSavesTheFailedTry ()
	{
		Play.Start ();
		Play.Level ("Level1");
		// The run of 60.5 s passes Level1's time limit, so the lose screen shows and the try count
		// is saved as Level1=1.
		string output = Play.Do ("run 60.5", "screen", "prefs");
		Assert.Contains ("texture Loose", output);
		Assert.Contains ("Level1=1", output);
		Assert.Contains ("[log] Level1", Play.Do ("tap 600 400", "run 0.1"));
		Assert.Contains ("Attempt 1 bonus time +1 sec.", Play.Do ("screen"));
		// The second try has 61 s because of the 1 s bonus, so 61.5 s makes it lose again, and a
		// tap at (600, 500) goes to the menu.
		Play.Do ("run 61.5");
		Assert.Contains ("[scene] LevelsMenu", Play.Do ("tap 600 500", "run 0.1"));
	}

	[Fact]
	public void PauseStopsTheTimerAndOffersContinueRestartAndMenu ()
	{
		Play.Start ();
		Play.Level ("Level1");
		// The timer shows 59 after five paused seconds, so pausing stops the countdown, and the
		// joystick input is reset to 0.
		string output = Play.Do ("stick 1 0", "key Escape", "run 5", "screen", "show PlayerSetup", "stick 0 0");
		Assert.Contains ("texture Pause", output);
		Assert.Contains ("label \"59\"", output);
		Assert.Contains ("joysticHorizontal=0,", output);
		// A tap at (600, 300) continues the level, and 4 s later the timer has dropped from 59 to
		// 55.
		Assert.Contains ("label \"55\"", Play.Do ("tap 600 300", "run 4", "screen"));
		// Judging by the labels, Q stops the countdown and T lets it run again.
		Assert.Contains ("label \"55\"", Play.Do ("key Q", "run 2", "screen"));
		Assert.Contains ("label \"53\"", Play.Do ("key T", "run 2", "screen"));
		Assert.Contains ("[log] Level1", Play.Do ("key Escape", "tap 600 400", "run 0.1"));
		Assert.Contains ("[scene] LevelsMenu", Play.Do ("key Y", "run 0.1"));
	}

	[Fact]
	public void CameraButtonCyclesThePresetsAndTheCameraFollowsThePlayer ()
	{
		Play.Start ("needTutorial=1 cameraParams=2");
		Play.Level ("Level1");
		string output = Play.Do ("tap 1150 180", "prefs", "show Camera");
		Assert.Contains ("cameraParams=3", output);
		Assert.Contains ("distanceDefault=27, height=7, rotationDamping=0.3", output);
		// The camera sits 27 units behind the player at height 7, which matches the preset's
		// distanceDefault and height.
		Assert.Contains ("Camera active True, position (-10.00, 7.00, -37.00)", Play.Do ("run 0.1", "show Camera"));
		Assert.Contains ("Camera active True, position (-30.00, 7.00, -17.00)", Play.Do ("touch Tree", "show Camera"));
	}
}
