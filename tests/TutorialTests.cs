/*
 * Walks the tutorial from the menu's Play through its cards to the win card and checks where each
 * choice on that card leads. ToTheEndCard records the screen, taps each of six cards and rides
 * four seconds between them, gathering all output. The tests then check the rider's final state
 * and Idle animation, the three exits from the win card, that later runs skip the tutorial, and
 * the FPS counter toggled by F2.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	// From the menu's Play to the tutorial's end card: a tap on each of the six cards.
	static string ToTheEndCard ()
	{
		string output = Play.Do ("run 0.1", "click ButtonPlay", "run 1.2", "run 1");
		for (int card = 1; card <= 6; card++)
			output += Play.Do ("screen", "tap 600 400", "run 4");
		return output + Play.Do ("screen");
	}

	[Fact]
	public void TheRiderRidesThePointsStoppingAtEachCardUpToTheWinCard ()
	{
		Play.Start (null);
		string output = ToTheEndCard ();
		foreach (string card in new[] { "Info1", "Info2", "Info3", "Info4", "Info5" })
			Assert.Contains ("button " + card, output);
		// By the end the win card is showing and the banner has been hidden.
		Assert.Contains ("texture TutorialWin", output);
		Assert.Contains ("ads: MIRETRA banner hidden", output);
		output = Play.Do ("show PlayerPerson", "show PlayerSetup", "show GameController", "show CNControlCamera", "show Timer");
		Assert.Contains ("PlayerPerson active True, position (35.00, 0.00, -60.00)", output);
		// At the win card the player controller, the game controller, the camera control and the
		// timer are all switched off.
		Assert.Contains ("Controller3DExample (disabled)", output);
		Assert.Contains ("MainGameController (disabled)", output);
		Assert.Contains ("CNControlCamera active False", output);
		Assert.Contains ("Timer active False", output);

		// While stopped the rider's Idle plays on: it starts again once ended, not every frame.
		Animation rider = GameObject.Find ("PersonModel").GetComponent<Animation> ();
		// Animation's private startedAt field changes only when a clip restarts. Sampling it over
		// 20 frames of 0.05 seconds must give one or two distinct values, so Idle is not restarted
		// every frame.
		FieldInfo startedAt = typeof(Animation).GetField ("startedAt", BindingFlags.NonPublic | BindingFlags.Instance);
		HashSet<float> starts = new HashSet<float> ();
		for (int frame = 0; frame < 20; frame++) {
			starts.Add ((float)startedAt.GetValue (rider));
			Play.Do ("run 0.05");
		}
		Assert.Equal ("Idle", rider.playing);
		Assert.InRange (starts.Count, 1, 2);
	}

	[Fact]
	public void TheWinCardOffersTheLevelsMenuAndReplayAndLaterRunsSkipTheTutorial ()
	{
		Play.Start (null);
		ToTheEndCard ();
		// Each of the three taps on the win card leads elsewhere: one replays the Game scene from
		// Info1, and the other two open the levels menu.
		string output = Play.Do ("tap 600 400", "run 1.2", "screen");
		Assert.Contains ("[scene] Game", output);
		Assert.Contains ("button Info1", output);
		Play.Start (null);
		ToTheEndCard ();
		Assert.Contains ("[scene] LevelsMenu", Play.Do ("tap 600 300", "run 0.1"));
		Play.Start (null);
		ToTheEndCard ();
		Assert.Contains ("[scene] LevelsMenu", Play.Do ("tap 600 500", "run 0.1"));
		Play.Level ("Level1");
		// Once the tutorial has been finished, a level's Tutorial object stays inactive.
		Assert.Contains ("Tutorial active False", Play.Do ("show Tutorial"));
	}

	[Fact]
	public void FpsCounterShowsFramesPerSecondAndF2HidesAndShowsIt ()
	{
		Play.Start ();
		Play.Level ("Level1");
		// The pattern expects a value in the twenties with two decimals; the first F2 hides the
		// counter and the second shows it again.
		Assert.Matches (@"FPS : 2\d\.00", Play.Do ("run 1.5", "screen"));
		Assert.DoesNotContain ("FPS", Play.Do ("key F2", "screen"));
		Assert.Contains ("FPS", Play.Do ("key F2", "screen"));
	}
}
