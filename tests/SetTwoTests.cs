/*
 * Covers set-two levels, where teddies guard homes: a teddy chases the player inside its home and
 * costs health, magic charges and then calms the teddies, a pointer aims at the next foal still to
 * find, and the last level runs endlessly in waves. MeetTheTeddy and Leave move the player into
 * and out of the first teddy's home and wait for it to reach her or walk back. Later levels are
 * checked for more health, faster magic and more teddies.
 */
using Xunit;

public class SetTwoTests
{
	// The player steps into the first teddy's home and waits for the teddy to reach her.
	static string MeetTheTeddy ()
	{
		// The 1.5-second wait lets the teddy reach the player before the caller reads the state.
		return Play.Do ("touch TeddyHome", "run 1.5");
	}

	// Out of the home, so the teddy walks back to its place.
	static void Leave ()
	{
		// Two seconds at the house give the teddy time to return to its spot, which is checked at
		// (104, 0, 20) below.
		Play.Do ("touch House", "run 2");
	}

	[Fact]
	public void TeddyChasesThePlayerInItsHomeAndCostsHealthUntilSheIsKilled ()
	{
		Play.Start ();
		Play.Level ("Conf2Lev1");
		// Conf2Lev1 spawns two Bot1 clones.
		Assert.Contains ("Bot1(Clone) x2", Play.Do ("show SpawnPointsBot"));
		string output = MeetTheTeddy () + Play.Do ("show Teddy", "show PlayerSetup");
		Assert.Contains ("isPlayerInTeddyHomeCollider=True", output);
		// Each meeting costs one health here: 2 is left after the first, and the third kills the
		// player.
		Assert.Contains ("health=2", output);
		Leave ();
		Assert.Contains ("Teddy active True, position (104.00, 0.00, 20.00)", Play.Do ("show Teddy"));
		MeetTheTeddy ();
		Leave ();
		output = MeetTheTeddy () + Play.Do ("screen", "prefs");
		Assert.Contains ("texture LooseKilled", output);
		Assert.Contains ("Conf2Lev1=1", output);
		// A tap on the lose screen logs the level's name.
		Assert.Contains ("[log] Conf2Lev1", Play.Do ("tap 600 400", "run 0.1"));

		Play.Start ();
		Play.Level ("Conf2Lev20");
		// Conf2Lev20 starts the player with health 11.
		Assert.Contains ("health=11", Play.Do ("show PlayerSetup"));
	}

	[Fact]
	public void MagicChargesThenCalmsTheTeddiesAndItsButtonHidesWhenTheLevelStops ()
	{
		Play.Start ();
		Play.Level ("Conf2Lev1");
		// Magic pressed before it is charged leaves the teddy still chasing.
		string output = MeetTheTeddy () + Play.Do ("click ButtonMagic", "show Teddy");
		Assert.Contains ("isPlayerInTeddyHomeCollider=True", output);
		// Nine seconds later the magic is charged with a load time of 10. Using it sends the teddy
		// back to (100.2, 0, 20) with zero rotation and the chase flag off, and it clears the
		// charge.
		output = Play.Do ("run 9", "show PlayerSetup", "click ButtonMagic", "show Teddy", "show PlayerSetup");
		Assert.Contains ("magicLoadTime=10, isMagicLoaded=True", output);
		Assert.Contains ("position (100.20, 0.00, 20.00), rotation (0.00, 0.00, 0.00)\n  BotController: isPlayerInTeddyHomeCollider=False", output);
		Assert.Contains ("magicLoadTime=10, isMagicLoaded=False", output);
		// Key Q stops the level, and the magic button is then hidden.
		Assert.Contains ("ButtonMagic active False", Play.Do ("key Q", "show ButtonMagic"));

		Play.Start ();
		Play.Level ("Conf2Lev21");
		// On Conf2Lev21 the load time is 1, so one second of running charges the magic.
		Assert.Contains ("magicLoadTime=1, isMagicLoaded=True", Play.Do ("run 1", "show PlayerSetup"));
	}

	[Fact]
	public void PointerTurnsToTheNextFoalStillToBeFoundAndTurnsOnAndOff ()
	{
		Play.Start ("needTutorial=1 isSound=1 Foal2=0 Foal3=0");
		Play.Level ("Conf2Lev2");
		string output = Play.Do ("show Raw");
		// The pointer starts active on a foal, turned away from zero rotation, with both foals
		// listed; finding one shrinks the list to one.
		Assert.Contains ("goTarget=Foal1(Clone), isRawActive=True, list_targets=[Foal1(Clone), Foal1(Clone)]", output);
		Assert.DoesNotContain ("rotation (0.00, 0.00, 0.00)", output);
		output = Play.Do ("touch Foal1(Clone)#1", "run 0.1", "show Raw");
		Assert.Contains ("goTarget=Foal1(Clone), isRawActive=True, list_targets=[Foal1(Clone)]", output);
		// The TurnOff and TurnOn messages hide and show RawModel.
		Assert.Contains ("RawModel active False", Play.Do ("send Raw TurnOff", "show RawModel", "show Raw"));
		Assert.Contains ("RawModel active True", Play.Do ("send Raw TurnOn", "show RawModel"));
	}

	[Fact]
	public void LastLevelIsEndlessWithWavesInterstitialsAndMoreHearts ()
	{
		Play.Start ("needTutorial=1 isSound=1 Foal2=0 Foal3=0");
		Play.Level ("Level30");
		string output = Play.Do ("run 1", "show Bonuses", "screen");
		// Level30 places 26 foals, 11 gold coins and 6 stars and shows the last-level message.
		Assert.Contains ("Foal1(Clone) x26, GoldCoin(Clone) x11, GoldStar(Clone) x6", output);
		Assert.Contains ("This is last SUPER level.", output);
		// Twenty foals on one spot enter the house in one frame, past the interstitial's mark of 18.
		for (int k = 2; k <= 20; k++)
			Play.Do ("touch Foal1(Clone)#1 Foal1(Clone)#" + k);
		output = Play.Do ("touch Foal1(Clone)#1", "touch House", "run 12", "screen");
		// Twenty foals brought home trigger an interstitial but no win, and the count reads 20 of
		// 0.
		Assert.Contains ("ads: interstitial shown", output);
		Assert.DoesNotContain ("texture Win", output);
		Assert.Contains ("Ponies Found: 20 of 0", output);
		// After 47 more seconds the level holds 46 foals and three hearts.
		output = Play.Do ("run 47", "show Bonuses");
		Assert.Contains ("Heart(Clone) x3", output);
		Assert.Contains ("Foal1(Clone) x46", output);

		Play.Start ();
		Play.Level ("Conf2Lev50");
		// Conf2Lev50 spawns 14 teddies and the same coin and star counts as Level30.
		Assert.Contains ("Bot1(Clone) x14", Play.Do ("run 1", "show SpawnPointsBot"));
		Assert.Contains ("GoldCoin(Clone) x11, GoldStar(Clone) x6", Play.Do ("show Bonuses"));
	}
}
