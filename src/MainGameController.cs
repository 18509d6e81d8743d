/*
 * Runs one play session of a level. At start it loads saved settings from PlayerPrefs, picks the
 * level layout by the current level name, spawns ponies, stars, gold coins and bots at random
 * spawn areas, and starts the countdown with extra seconds for earlier losses. Each frame Update
 * checks the timer and the collected counts against the targets to end the run as a loss or a win,
 * keeps dropping silver coins, clocks, hearts and magnets on timers, and feeds the endless final
 * level. The string endGameType is the shared state between the control methods, which set it, and
 * OnGUI, which draws the matching overlay and buttons. Start must fill list_sortChildren and read
 * the loss count before DefineLevel or DefineLevel2 runs, because spawning and the timer bonus
 * depend on both.
 */
using UnityEngine; 
using System.Collections.Generic;
using System;

public class MainGameController : MonoBehaviour 
{
	/// <summary>
	/// Candidate pony prefabs. Start copies into list_sortChildren only those whose object name has
	/// a saved PlayerPrefs int equal to 1, so a pony can appear in a level only after that flag has
	/// been saved.
	/// </summary>
	public List<GameObject> list_sourceChildren = new List<GameObject>();
	/// <summary>
	/// Filtered pony pool read by RandomChildren. It must hold at least one entry before any level
	/// spawns ponies: Random.Range(0, 0) returns 0, and indexing an empty list throws.
	/// </summary>
	List<GameObject> list_sortChildren = new List<GameObject>();
	/// <summary>
	/// Bot prefabs indexed by the first argument of GenerateAndDropBot. The level tables use
	/// indices 0 and 1.
	/// </summary>
	public List<GameObject> list_sourceBots = new List<GameObject>();
	/// <summary>
	/// Item spawn areas, each of which needs a Collider. SetRandomSpawnPoint picks one by index
	/// from the current window, and the DefineLevel2 windows reach index 76.
	/// </summary>
	public List<GameObject> list_spawn = new List<GameObject>();
	/// <summary>
	/// Bot spawn positions, indexed by the second argument of GenerateAndDropBot. The level tables
	/// use indices up to 46, so this list needs at least 47 entries.
	/// </summary>
	public List<Transform> list_spawn_bots = new List<Transform>();
	/// <summary>
	/// When true, Start looks up the interstitial and banner objects, and the win, loss, last-level
	/// and menu paths show or hide ads. When false, those fields stay null and are not touched.
	/// </summary>
	public bool isReklama;

	/// <summary>
	/// Static, so other components can see whether play is stopped. ControlStopGameGameOver and
	/// ControlPause set it, and Start and ControlContiniueGame clear it.
	/// </summary>
	public static bool gameOver;
	private  bool restart;
	/// <summary>
	/// Running score. It is loaded from the "score" PlayerPrefs key in Start, raised by AddScore
	/// and written back on every stop or loss, so it carries over between sessions.
	/// </summary>
	private  int score;
	
	public  GUIText scoreText;

	public GameObject goPonyChildren;
	/// <summary>
	/// Item prefabs that are instantiated as copies. Stars and gold coins are placed by the level
	/// tables to meet targets, while silver coins, clocks, hearts and magnets are dropped from
	/// Start and Update on timers.
	/// </summary>
	public GameObject goStar;
	public GameObject goGoldCoin;
	public GameObject goSilverCoin;
	public GameObject goClock;
	public GameObject goHeart;
	public GameObject goMagnet;

	/// <summary>
	/// Spawn area last chosen by SetRandomSpawnPoint. Every drop overwrites it just before reading
	/// its Collider, so it only holds meaning inside one drop call.
	/// </summary>
	GameObject goTerrain;
	/// <summary>
	/// Parent of every spawned item. Start replaces the Inspector value with the scene object named
	/// Bonuses before any item is spawned.
	/// </summary>
	public GameObject goParentBonuses;

	/// <summary>
	/// Scene objects found by name in Start. The stop, pause and continue methods switch the
	/// countdown, the camera control and the magic button through these references.
	/// </summary>
	GameObject goStartTimer;
	GameObject goCNControlCamera;
	GameObject goPlayerSetup;
	GameObject goButtonMagic;
	
	/// <summary>
	/// Selects the overlay drawn by OnGUI: "win", "loose", "pause" and "looseKilled" each have a
	/// screen, and an empty or any other value draws none. Only "win" makes SaveGame mark the level
	/// completed.
	/// </summary>
	private  string endGameType;
	
	/// <summary>
	/// Goals set by the level tables. Kinds a level does not use stay at 0, so the win test in
	/// Update holds for them as long as the matching counter is also 0.
	/// </summary>
	private int targetCountCollectedPonies;
	private  int targetCountStars;
	private  int targetCountGoldCoins;
	
	/// <summary>
	/// Collected counts for the current run. They are public static so other code can change them.
	/// Start zeroes stars and gold, while silver is loaded from PlayerPrefs and saved back.
	/// </summary>
	public static int countStars;
	public static int countGoldCoins;
	public static int countSilverCoins;
	/// <summary>
	/// Chooses English text in OnGUI. It becomes true when the saved "english" value is 0;
	/// otherwise it keeps its Inspector value.
	/// </summary>
	public bool english;

	/// <summary>
	/// Time.time thresholds for the timed drops. They all start at 0, so the first Update drops one
	/// clock, heart and magnet and one silver coin at once.
	/// </summary>
	private float nextDropCoin;
	private float nextDropClock;
	private float nextDropMagnet;
	private float nextDropHeart;
	
	/// <summary>
	/// Silver coins dropped by the timer in Update since Start. The 25 coins seeded in Start are
	/// not counted here.
	/// </summary>
	public  static  int coinsAlreadyDropped;

	/// <summary>
	/// Counters that LastLevelWorker tests to decide whether to refill ponies, gold coins and
	/// stars. They are static and are zeroed in Start for each new scene load.
	/// </summary>
	public static int lastlevelOnTerrainPonies;
	public static int lastlevelOnTerrainGoldCoins;
	public static int lastlevelOnTerrainStars;
	public static int lastlevelOnTerrainClock;

	/// <summary>
	/// levelTime at which LastLevelWorker next refills items. The starting value of 0.5 makes the
	/// first refill happen half a second into the last level.
	/// </summary>
	private float lastLevelNextDrop = 0.5f;
	/// <summary>
	/// Set by the Level30 and Conf2Lev50 branches. It disables the win test, runs LastLevelWorker
	/// every frame, shortens heart intervals and makes OnGUI show the gold and star rows even when
	/// their targets are 0.
	/// </summary>
	public static bool isLastLevel;
	/// <summary>
	/// Delivered-pony count at which the last level next shows an interstitial. Each time the count
	/// is reached, the threshold rises by a random 15 to 23.
	/// </summary>
	private int lastLevelNextInterstitalShow = 18;

	/// <summary>
	/// Time.time at which the instruction text is hidden. Start sets it 10 seconds ahead.
	/// </summary>
	private float timeShowInstructions;
	private bool showInstructions = true;
	/// <summary>
	/// True after a background track has been started. Update clears it once the AudioSource stops,
	/// so the following frame can pick a new track.
	/// </summary>
	private bool isAudioPlayNow; 
	/// <summary>
	/// 1 turns background music on and 0 turns it off. Start loads it from the "isSound" key.
	/// </summary>
	public static  int isSound = 1; 
	public List<AudioClip>  list__font_music = new List<AudioClip>(); 

	/// <summary>
	/// Number of losses recorded for this level, stored under a PlayerPrefs key equal to the level
	/// name. DefineLevelTimer turns it into bonus seconds, and DefineInstructionsWithUnsuccess
	/// shows it as the attempt number.
	/// </summary>
	private int countCurrentLevelUnsuccess;
	/// <summary>
	/// Interstitial component found in Start when ads are on. It is shown on a win and on a loss
	/// and asked to prepare the next ad right after each show.
	/// </summary>
	private AdmobVNTIS_Interstitial  admobInterstital;
	private AdmobVNTIS  admobBanner;
	/// <summary>
	/// Index window into list_spawn for SetRandomSpawnPoint: the lower bound is inclusive and the
	/// upper bound exclusive. DefineLevel opens the whole list, and DefineLevel2 sets a window for
	/// each level.
	/// </summary>
	private int minRangeSpawn;
	private int maxRangeSpawn;

	public GoogleAnalyticsV3  componentAnalitycs;
	/// <summary>
	/// Cap on coinsAlreadyDropped for the silver coin timer. It is 25 normally, and LastLevelWorker
	/// lowers it to 5 every frame on the last level.
	/// </summary>
	private int silverMaxDrop = 25;

	/// <summary>
	/// True when the level name contains "Conf2". It routes Start to DefineLevel2 and makes a stop
	/// hide the magic button.
	/// </summary>
	bool isLevelsTwo = false;
	/// <summary>
	/// Seconds since this component began updating, summed from Time.deltaTime. LastLevelWorker
	/// schedules refills against it rather than against Time.time.
	/// </summary>
	private float levelTime;

	/// <summary>
	/// Pairs a level's base time with the bonus seconds added for past losses, so the instructions
	/// can show the base time and the bonus separately.
	/// </summary>
	private class MyTimer
	{
		/// <summary>
		/// Base seconds from the level table, which is the value shown as the time allowed.
		/// </summary>
		public int defaultTime;
		/// <summary>
		/// Extra seconds granted for past losses. The countdown runs from defaultTime plus
		/// bonusTime.
		/// </summary>
		public int bonusTime;
	}
	/// <summary>
	/// Resets static state, loads saved settings, builds the level, seeds silver coins and starts
	/// ads and analytics. Order matters: the level tables need list_sortChildren,
	/// countCurrentLevelUnsuccess and goParentBonuses to be ready before they spawn anything.
	/// </summary>
	void Start()
	{
		gameOver = false;
		isLastLevel = false;
		// The label font is 8 percent of the screen height, for example 57 pixels on a
		// 720-pixel-tall screen after truncation.
		guiStyleTextPony.fontSize = (int)(Screen.height * 0.08f);

		goStartTimer = GameObject.Find("Timer");
		goCNControlCamera = GameObject.Find("CNControlCamera");
		goPlayerSetup = GameObject.Find("PlayerSetup");
		// Spawned items are parented under this scene object, so it must be found before
		// DefineLevel or DefineLevel2 spawns anything.
		goParentBonuses = GameObject.Find ("Bonuses");
		goButtonMagic = GameObject.Find("ButtonMagic");

		countSilverCoins = PlayerPrefs.GetInt("countSilverCoins");
		score = PlayerPrefs.GetInt("score"); 
		
		// A saved value of 0, which is also what GetInt returns for a missing key, selects
		// English.
		if(PlayerPrefs.GetInt("english") == 0)
			english =  true;
		
		showInstructions = true;
		timeShowInstructions = Time.time + 10f;
		
		// Stars and gold coins start from zero on every run. Silver coins carry over through
		// PlayerPrefs.
		countStars = countGoldCoins = 0;
		foreach (GameObject go in list_sourceChildren)
		{
			// A pony joins the spawn pool only when the int saved under its object name is exactly
			// 1.
			if(PlayerPrefs.GetInt(go.name) == 1)
			{
				list_sortChildren.Add(go);
			}
		}
 
		// With sound on, a random track starts at once, and isAudioPlayNow stops Update from
		// starting another while it plays.
		if(PlayerPrefs.GetInt("isSound") == 1)
		{
			isSound = 1;
			GetComponent<AudioSource>().clip =  list__font_music[UnityEngine.Random.Range(0, list__font_music.Count -1)]; 
			GetComponent<AudioSource>().Play(); 
			isAudioPlayNow = true;
		}
		else
			isSound = 0;

		// The loss count is keyed by level name, so each level keeps its own count. A level that
		// has never been lost reads 0 and gets no bonus.
		countCurrentLevelUnsuccess = PlayerPrefs.GetInt(MadLevelManager.MadLevel.currentLevelName);

		// These counters are static and would otherwise keep values from an earlier scene load of
		// the last level.
		coinsAlreadyDropped = 0;
		lastlevelOnTerrainPonies = 0;
		lastlevelOnTerrainGoldCoins = 0;
		lastlevelOnTerrainStars = 0;
		lastlevelOnTerrainClock = 0;

		silverMaxDrop = 25;
		Debug.Log(MadLevelManager.MadLevel.currentLevelName);
		// Any name containing "Conf2" uses the second level set. A name that matches no case in
		// either table sets no targets and starts no timer.
		if(MadLevelManager.MadLevel.currentLevelName.Contains("Conf2"))
		{
			isLevelsTwo = true;

		}
		if (isLevelsTwo)
			DefineLevel2 ();
		else
			DefineLevel();
		// Applies the saved camera preset. A missing key reads 0, which is the first preset.
		CameraSet (PlayerPrefs.GetInt ("cameraParams"));

		// Seeds 25 silver coins at start. They do not count toward coinsAlreadyDropped, so Update
		// can still drop up to silverMaxDrop more.
		for (int i = 0; i < 25; i++) {
			GenerateAndDropGameobjectOnTerrain(goSilverCoin);
		}
		// Ad objects are looked up by name only when ads are on. The banner stays up for the level
		// until ControlGoToMainMenu hides it.
		if (isReklama) {
			admobInterstital = GameObject.Find ("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial> ();
			admobBanner = GameObject.Find ("AdmobVNTISObject").GetComponent<AdmobVNTIS> ();
			admobBanner.showBanner ();
		}
		// Opens an analytics session and logs an "Unlocked" event whose category is the current
		// level name.
		componentAnalitycs.StartSession ();
		componentAnalitycs.LogEvent (new EventHitBuilder()
		                             .SetEventCategory(MadLevelManager.MadLevel.currentLevelName)
		                             .SetEventAction("Unlocked"));
	}
	
	/// <summary>
	/// Each frame: end-of-run checks while playing, timed item drops, instruction timeout,
	/// last-level refills, music restart and keyboard shortcuts. The drops, music and shortcuts
	/// also run while gameOver is true.
	/// </summary>
	void Update()
	{
		levelTime += Time.deltaTime;
		if (!gameOver)
		{
			// Timer.time is read from the Timer class. A value below 0 means the countdown has run
			// out, and the run ends as a loss.
			if(Timer.time < 0)
				ControlLooseGame("loose");
			else if(House.countCollectedPonies == targetCountCollectedPonies && targetCountGoldCoins == countGoldCoins && targetCountStars == countStars && !isLastLevel)
			{
				// A win needs exact equality for all three counts, so overshooting a target does
				// not win, and the last level never wins here. For example, Level4 needs 1 pony
				// and 1 star, with gold at 0 of 0.
				endGameType = "win"; 
				if (isReklama)
				{
					// Shows the loaded interstitial, then requests the next one so it is ready for
					// a later show.
					admobInterstital.showInterstitialImmediately(); 
					admobInterstital.prepareInterstitial (); 

				}
				// endGameType is set before stopping so that SaveGame, called inside the stop,
				// sees "win" and marks the level completed.
				ControlStopGameGameOver();
			}
			
		}
		
		// Drops one silver coin every 3 seconds until coinsAlreadyDropped reaches silverMaxDrop.
		// On the last level the cap becomes 5, so drops stop once 5 have fallen.
		if (Time.time > nextDropCoin && coinsAlreadyDropped < silverMaxDrop)
		{
			nextDropCoin = Time.time + 3.0f;  
			GenerateAndDropGameobjectOnTerrain(goSilverCoin);
			coinsAlreadyDropped++;
		}
		
		if(Time.time > nextDropClock)
		{
			// Integer Random.Range excludes its maximum, so clocks arrive every 35 to 44 seconds.
			nextDropClock = Time.time +  UnityEngine.Random.Range(35, 45);  
			GenerateAndDropGameobjectOnTerrain(goClock);
		}
		
		if(Time.time > nextDropHeart)
		{
			// Hearts come more often on the last level: every 15 to 29 seconds instead of every 35
			// to 44.
			nextDropHeart = isLastLevel ? Time.time + UnityEngine.Random.Range(15, 30) :  Time.time +  UnityEngine.Random.Range(35, 45);   
			GenerateAndDropGameobjectOnTerrain(goHeart);
		}
		
		if (Time.time > nextDropMagnet)
		{
			// Magnets arrive every 40 to 54 seconds on the last level and every 40 to 44 seconds
			// otherwise.
			nextDropMagnet = isLastLevel ? Time.time + UnityEngine.Random.Range(40, 55)  : Time.time +  UnityEngine.Random.Range(40, 45);   
			GenerateAndDropGameobjectOnTerrain(goMagnet);
		}
		
		// After 10 seconds the instructions are hidden once, and both texts are emptied so OnGUI
		// draws nothing for them.
		if(showInstructions && Time.time > timeShowInstructions)
		{
			showInstructions = false;
			instructionsEN = instructionsRU = string.Empty;
		}
		
		// The last level has no win condition; LastLevelWorker keeps supplying ponies and items
		// until the timer runs out.
		if(isLastLevel)
		{
			LastLevelWorker();
		}
		// When sound is on and no track is marked as playing, a new random track is started.
		if (isSound == 1 &&  !isAudioPlayNow)
		{
			GetComponent<AudioSource>().clip =  list__font_music[UnityEngine.Random.Range(0, 6)]; 
			GetComponent<AudioSource>().Play(); 
			isAudioPlayNow = true;
		}
		// Clearing the flag when the source stops lets the block above start the next track on the
		// following frame.
		if(!GetComponent<AudioSource>().isPlaying)
		{
			isAudioPlayNow = false;
		}
		// Escape pauses. R restarts only while restart is set. Q, T and Y stop, continue and open
		// the menu directly, without showing an overlay first.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			ControlPause ();
		}
		if(restart && Input.GetKeyDown(KeyCode.R))
		{
			ControlRestart();
		}
		if(Input.GetKeyDown(KeyCode.Q))
		{
			ControlStopGameGameOver();
		}
		if(Input.GetKeyDown(KeyCode.T))
		{
			ControlContiniueGame();
		}
		if(Input.GetKeyDown(KeyCode.Y))
		{
			ControlGoToMainMenu();
		}
	}
	
	/// <summary>
	/// Adds to the running score. It is public so other components can award points, and the total
	/// is saved on the next stop or loss.
	/// </summary>
	public  void AddScore (int newScoreValue)
	{
		score += newScoreValue;	
	}
	
	/// <summary>
	/// Ends the run as a loss: it stops play, sets the end type for OnGUI, raises this level's
	/// saved loss count and saves progress. Because the stop runs before endGameType changes, the
	/// SaveGame inside it sees the earlier value rather than the loss type.
	/// </summary>
	public void ControlLooseGame(string _endGameType)
	{
		ControlStopGameGameOver();
		endGameType = _endGameType;
		
		// The next Start reads this count back. For example, after the third loss the level gets 3
		// extra seconds from DefineLevelTimer.
		countCurrentLevelUnsuccess++;
		PlayerPrefs.SetInt(MadLevelManager.MadLevel.currentLevelName, countCurrentLevelUnsuccess);
		
		PlayerPrefs.SetInt("countSilverCoins", countSilverCoins);
		PlayerPrefs.SetInt("score", score);
		PlayerPrefs.Save();
		if (isReklama)
		{
			admobInterstital.showInterstitialImmediately(); 
			admobInterstital.prepareInterstitial ();
		}
	}
	
	/// <summary>
	/// Freezes play: sets gameOver, stops the countdown, disables camera control, hides the magic
	/// button on second-set levels, then saves. It does not set endGameType itself, so callers set
	/// it for OnGUI, and the Q key leaves whatever value it already had.
	/// </summary>
	public void ControlStopGameGameOver()
	{
		gameOver = true;
		if (isLevelsTwo)
			goButtonMagic.SetActive (false);
		goStartTimer.GetComponent<Timer>().ChangeTimerState (false);
		goCNControlCamera.SetActive(false);

		SaveGame();
	}
	
	/// <summary>
	/// Undoes a pause: clears gameOver, restarts the countdown and camera control, and empties
	/// endGameType so OnGUI stops drawing the overlay.
	/// </summary>
	private void ControlContiniueGame()
	{
		gameOver = false;
		
		goButtonMagic.SetActive(true);
		
		goStartTimer.GetComponent<Timer>().ChangeTimerState(true);
		goCNControlCamera.SetActive(true);
		
		endGameType = string.Empty; 
	}
	
	/// <summary>
	/// Saves silver coins and score every time it is called. On a win it also enables the level's
	/// "star" property, marks the level completed and saves the profile, but only if the star is
	/// not already enabled, so repeat wins write nothing more.
	/// </summary>
	private void SaveGame()
	{
		PlayerPrefs.SetInt("countSilverCoins", countSilverCoins);
		PlayerPrefs.SetInt("score", score);
		PlayerPrefs.Save();
		if (endGameType == "win")
		{
			string currentLevel = MadLevelManager.MadLevel.currentLevelName;
			if ( !MadLevelManager.MadLevelProfile.IsPropertyEnabled(currentLevel,"star"))
			{
				MadLevelManager.MadLevelProfile.SetPropertyEnabled(currentLevel, "star", true);
				MadLevelManager.MadLevelProfile.SetCompleted(currentLevel, true); 
				MadLevelManager.MadLevelProfile.Save();
			}
		}
	}
	
	/// <summary>
	/// Reloads the current scene, which runs Start again and reads the updated loss count.
	/// </summary>
	private void ControlRestart()
	{
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	/// <summary>
	/// The banner shown in Start is hidden here before the LevelsMenu scene loads.
	/// </summary>
	private void ControlGoToMainMenu()
	{
		if(isReklama)
		{
			admobBanner.hideBanner();
		}
		Application.LoadLevel("LevelsMenu"); 
	}
	/// <summary>
	/// Stops play like ControlStopGameGameOver but sets endGameType to "pause", and it neither
	/// saves nor hides the magic button.
	/// </summary>
	private void ControlPause()
	{
		gameOver = true;
		endGameType = "pause";
		goStartTimer.GetComponent<Timer>().ChangeTimerState(false);
		goCNControlCamera.SetActive(false);
	}
	
	/// <summary>
	/// Runs every frame on the last level. It caps silver drops at 5, shows an interstitial at
	/// rising pony-count thresholds, and at random levelTime intervals drops batches of ponies,
	/// gold coins and stars.
	/// </summary>
	private void LastLevelWorker()
	{
		silverMaxDrop = 5;
		// The first threshold is 18 delivered ponies. After it is reached, the next is 18 plus 15
		// to 23, for example 18 + 20 = 38.
		if(House.countCollectedPonies >= lastLevelNextInterstitalShow)
		{
			lastLevelNextInterstitalShow = lastLevelNextInterstitalShow + UnityEngine.Random.Range(15, 24);
			if (isReklama)
			{
				// The ad is shown through a freshly found component, and the stored one is asked
				// to prepare the next ad.
				var vntis_interstitial =   GameObject.Find ("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial> ();
				vntis_interstitial.showInterstitialImmediately ();
				admobInterstital.prepareInterstitial (); 
			}
				
		}
		if(levelTime > lastLevelNextDrop)
		{
			// The next refill is 25 to 34 seconds of levelTime later.
			lastLevelNextDrop = levelTime + UnityEngine.Random.Range(25, 35);
			// The do-while runs until the counter passes 25. With the counter at 0, it drops 26
			// ponies, one random prefab each, and leaves the counter at 26. While the counter
			// stays at 7 or above, no ponies are dropped.
			if(lastlevelOnTerrainPonies < 7)
			{
				do
				{
					lastlevelOnTerrainPonies++;
					GenerateAndDropGameobjectOnTerrain(RandomChildren());
				}while(lastlevelOnTerrainPonies <= 25);
			}
			
			// Same pattern for gold: from 0 it drops 11 coins and leaves the counter at 11.
			if(lastlevelOnTerrainGoldCoins < 4)
			{
				do
				{
					lastlevelOnTerrainGoldCoins++;
					GenerateAndDropGameobjectOnTerrain(goGoldCoin);
				}while(lastlevelOnTerrainGoldCoins <= 10);
			}
			
			// From 0 it drops 6 stars and leaves the counter at 6.
			if(lastlevelOnTerrainStars < 3)
			{
				do
				{
					lastlevelOnTerrainStars++;
					GenerateAndDropGameobjectOnTerrain(goStar);
				}while(lastlevelOnTerrainStars <= 5);
			}
		}
	}
	
	/// <summary>
	/// Overlay images drawn at full screen height by OnGUI, one for each end type.
	/// </summary>
	public  Texture imageWin;
	public  Texture imageLoose;
	public  Texture imagePause;
	public  Texture imageLooseKilled;

	/// <summary>
	/// Style of the camera button. Its image comes from this style, because the button text is
	/// empty.
	/// </summary>
	public  GUIStyle imageCamera;
	/// <summary>
	/// Style shared by every HUD label and the instructions. Start sets its font size from the
	/// screen height.
	/// </summary>
	public GUIStyle guiStyleTextPony;

	/// <summary>
	/// Instruction texts built by the level tables and shown by OnGUI until Update empties them
	/// after 10 seconds.
	/// </summary>
	private string instructionsRU;
	private string instructionsEN;

	/// <summary>
	/// Immediate-mode GUI, redrawn for every GUI event. It draws an overlay for the current
	/// endGameType with invisible buttons over it, then the HUD counters, the instructions and the
	/// camera-cycle button. The overlay buttons use an empty label and GUIStyle.none, so only the
	/// overlay image shows where to tap.
	/// </summary>
	void OnGUI ()
	{
		
		if (endGameType == "win") 
		{ 
			// The overlay covers the middle 60 percent of the screen width at full height. On 1280
			// by 720, for example, it is 768 pixels wide starting at x = 256.
			GUI.DrawTexture(new Rect(Screen.width * 0.2f, 0, Screen.width * 0.6f, Screen.height), imageWin);
			// Button sizes follow the screen height. On a 720-pixel-tall screen each button is
			// about 266 by 86 pixels, placed at 39 percent of the width, with rows at 37, 52 and
			// 66 percent of the height.
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.37f, Screen.height * 0.37f, Screen.height * 0.12f), string.Empty, GUIStyle.none))
			{
				// Loads the level that follows this one in the level manager's order.
				MadLevelManager.MadLevel.LoadNext();
			}
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.52f, Screen.height * 0.37f, Screen.height * 0.12f), string.Empty, GUIStyle.none))
			{
				ControlRestart();
			}
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.66f, Screen.height * 0.37f, Screen.height * 0.12f), string.Empty, GUIStyle.none))
			{
				ControlGoToMainMenu();
			}
		} 
		
		// Loss screens have no next-level button, only restart and menu, in the same slots the win
		// screen uses.
		if (endGameType == "loose") 
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.2f, 0, Screen.width * 0.6f, Screen.height), imageLoose);
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.52f, Screen.height * 0.37f, Screen.height * 0.12f), string.Empty, GUIStyle.none))
			{
				ControlRestart();
			}
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.66f, Screen.height * 0.37f, Screen.height * 0.12f), string.Empty, GUIStyle.none))
			{
				ControlGoToMainMenu();
			}
		} 
		
		if (endGameType == "pause") 
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.2f, 0, Screen.width * 0.6f, Screen.height), imagePause);
			// Pause puts Continue in the top slot, where the win screen has next level.
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.37f, Screen.height * 0.37f, Screen.height * 0.12f), string.Empty, GUIStyle.none))
			{
				ControlContiniueGame();
			}
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.52f, Screen.height * 0.37f, Screen.height * 0.12f), string.Empty, GUIStyle.none))
			{
				ControlRestart();
			}
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.66f, Screen.height * 0.37f, Screen.height * 0.12f), string.Empty, GUIStyle.none))
			{
				ControlGoToMainMenu();
			}
		} 
		if (endGameType == "looseKilled") 
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.2f, 0, Screen.width * 0.6f, Screen.height), imageLooseKilled);
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.52f, Screen.height * 0.37f, Screen.height * 0.12f), string.Empty, GUIStyle.none))
			{
				ControlRestart();
			}
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.66f, Screen.height * 0.37f, Screen.height * 0.12f), string.Empty, GUIStyle.none))
			{
				ControlGoToMainMenu();
			}
		} 
		
		if(english)
		{
			// HUD rows are 6 percent of the screen height apart: ponies on the first row, gold on
			// the second and stars on the third.
			GUI.Label(new Rect(Screen.height*0.1f, Screen.height*0.06f, 100, 30), "Ponies Found: " + House.countCollectedPonies + " of " + targetCountCollectedPonies, guiStyleTextPony);
		}
		else
		{
			GUI.Label(new Rect(Screen.height*0.1f, Screen.height*0.06f, 100, 30), "Найдено: " + House.countCollectedPonies + "пони из " + targetCountCollectedPonies, guiStyleTextPony);
		}
		// The gold and star rows appear only when the level sets a target, or on the last level,
		// where the targets stay 0 and the row works as a tally.
		if(targetCountGoldCoins != 0 || isLastLevel)
		{
			if(english)
			{
				GUI.Label(new Rect(Screen.height*0.1f, Screen.height*0.06f*2, 100, 30), "Gold Coins: " + countGoldCoins + " of " + targetCountGoldCoins, guiStyleTextPony);
			}
			else
			{
				GUI.Label(new Rect(Screen.height*0.1f, Screen.height*0.06f*2, 100, 30), "Золотых монет: " + countGoldCoins + " из " + targetCountGoldCoins, guiStyleTextPony);
			}	
		}
		if(targetCountStars != 0 || isLastLevel)
		{
			
			if(english)
			{
				GUI.Label(new Rect(Screen.height*0.1f, Screen.height*0.06f*3, 100, 30), "Stars: " + countStars + " of " + targetCountStars, guiStyleTextPony);
			}
			else
			{
				GUI.Label(new Rect(Screen.height*0.1f, Screen.height*0.06f*3, 100, 30), "Звезд: " + countStars + " из " + targetCountStars, guiStyleTextPony);
			}
		}

		if(english)
		{
			// The silver count sits near the top on every level, offset horizontally by 0.6 of the
			// screen height.
			GUI.Label(new Rect(Screen.height*0.6f, Screen.height*0.02f, 100, 30), "Silver Coins: " + countSilverCoins, guiStyleTextPony);
		}
		else
		{
			GUI.Label(new Rect(Screen.height*0.6f, Screen.height*0.02f, 100, 30), "Серебряных монет: " + countSilverCoins, guiStyleTextPony);
		}
		
		// Instructions are drawn below the silver count until Update clears showInstructions.
		if(showInstructions)
		{
			if(english)
			{
				GUI.Label(new Rect(Screen.height*0.6f, Screen.height*0.06f*2, Screen.height*0.5f, Screen.height*0.5f), instructionsEN, guiStyleTextPony);
			}
			else
			{
				GUI.Label(new Rect(Screen.height*0.6f, Screen.height*0.06f*2, Screen.height*0.5f, Screen.height*0.5f), instructionsRU, guiStyleTextPony);
			}
		}
		// The camera button cycles to the next preset and saves the choice.
		if(GUI.Button(new Rect(Screen.width * 0.88f, Screen.height * 0.2f, Screen.height * 0.12f, Screen.height * 0.12f), string.Empty, imageCamera))
		{
			CameraChange();
		}
	}
	
	
	/// <summary>
	/// Picks a pony prefab uniformly at random. Integer Random.Range excludes Count, so every index
	/// from 0 to Count minus 1 can come up.
	/// </summary>
	GameObject RandomChildren()
	{
		return list_sortChildren[UnityEngine.Random.Range (0, list_sortChildren.Count)];
	}
	
	/// <summary>
	/// Adds bonus seconds for past losses to the base time, starts the countdown with the total,
	/// and returns both parts. Losses 1 to 6 add the same number of seconds; 7 adds 8, 8 adds 10, 9
	/// adds 13, 10 to 13 add 17, 14 to 15 add 25, 16 to 19 add 33, and 20 or more add 160. Zero
	/// losses add nothing. For example, base 60 with 8 losses starts a 70-second countdown with
	/// bonusTime 10.
	/// </summary>
	MyTimer DefineLevelTimer(int _inTime)
	{
		MyTimer _MyTimer = new MyTimer();
		
		_MyTimer.defaultTime = _inTime;
		
		if(countCurrentLevelUnsuccess == 1)
			_inTime++;
		else if(countCurrentLevelUnsuccess == 2)
			_inTime = _inTime+2;
		else if(countCurrentLevelUnsuccess == 3)
			_inTime = _inTime+3;
		else if(countCurrentLevelUnsuccess == 4)
			_inTime = _inTime+4;
		else if(countCurrentLevelUnsuccess == 5)
			_inTime = _inTime+5;
		else if(countCurrentLevelUnsuccess == 6)
			_inTime = _inTime+6;
		else if(countCurrentLevelUnsuccess == 7)
			_inTime = _inTime+8;
		else if(countCurrentLevelUnsuccess == 8)
			_inTime = _inTime+10;
		else if(countCurrentLevelUnsuccess == 9)
			_inTime = _inTime+13;
		else if(countCurrentLevelUnsuccess >= 10 && countCurrentLevelUnsuccess <= 13)
			_inTime = _inTime+17;
		else if(countCurrentLevelUnsuccess >= 14 && countCurrentLevelUnsuccess <= 15)
			_inTime = _inTime+25;
		else if(countCurrentLevelUnsuccess >= 16 && countCurrentLevelUnsuccess <= 19)
			_inTime = _inTime+33;
		else if(countCurrentLevelUnsuccess >= 20)
			_inTime = _inTime+160;
		
		// The total, bonus included, is the value the Timer counts down from.
		goStartTimer.GetComponent<Timer>().StartTimer(true, _inTime);
		
		// The bonus is recovered as a difference, because _inTime was raised in place above.
		_MyTimer.bonusTime = _inTime - _MyTimer.defaultTime;
		return _MyTimer;
	}
	/// <summary>
	/// Builds the Russian and English texts for a ponies-only goal, showing the base time, then
	/// appends the retry note.
	/// </summary>
	void DefineInstructions(int _countPony, MyTimer _mt)
	{
		instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой: " + _countPony.ToString() + "\n У тебя есть " + _mt.defaultTime.ToString() + " сек.";
		instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Need found and take home ponies:" + _countPony.ToString() + " \n You have " + _mt.defaultTime.ToString() + " sec.";
		
		DefineInstructionsWithUnsuccess(_mt.bonusTime);
	}
	/// <summary>
	/// Same as above, but the texts also list the star target.
	/// </summary>
	void DefineInstructions(int _countPony, MyTimer _mt, int _stars)
	{
		instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой: " + _countPony.ToString() + " \n Собрать звезд: " + _stars.ToString() + " шт.\n У тебя есть " + _mt.defaultTime.ToString() + " сек.";
		instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Need found and take home ponies: " + _countPony.ToString() + " \n Collect stars: " + _stars.ToString() + " pcs.\n You have " + _mt.defaultTime.ToString() + " sec.";
		
		DefineInstructionsWithUnsuccess(_mt.bonusTime);
	}
	/// <summary>
	/// Same as above, but the texts list both the star and the gold coin targets.
	/// </summary>
	void DefineInstructions(int _countPony, MyTimer _mt, int _stars, int _goldCoins)
	{
		instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой: " + _countPony.ToString() + " \n Собрать звезд: " + _stars.ToString() + " шт. и золотые монеты: "+ _goldCoins.ToString() + " шт.\n У тебя есть " + _mt.defaultTime.ToString() + " сек.";
		instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Need found and take home ponies: " + _countPony.ToString() + " \n Collect stars: " + _stars.ToString() + " pcs. and gold coins: "+ _goldCoins.ToString() + " pcs.\n You have " + _mt.defaultTime.ToString() + " sec.";
		
		DefineInstructionsWithUnsuccess(_mt.bonusTime);
	}
	
	/// <summary>
	/// Appends the attempt number and bonus seconds only after at least one loss. For example, 3
	/// losses add a line for attempt 3 with +3 seconds.
	/// </summary>
	void DefineInstructionsWithUnsuccess(int _bonusTime)
	{
		if(countCurrentLevelUnsuccess >= 1)
		{
			instructionsRU = instructionsRU + "\nПопытка " + countCurrentLevelUnsuccess.ToString() + " бонус время +" +  _bonusTime.ToString() + " сек.";
			instructionsEN = instructionsEN + "\nAttempt " + countCurrentLevelUnsuccess.ToString() + " bonus time +" +  _bonusTime.ToString() + " sec.";
		}
	}
	/// <summary>
	/// DefineLevel sets this to false and DefineLevel2 sets it to true. When true, RawWorker
	/// registers each spawned Follower with the Raw controller.
	/// </summary>
	public static bool isNeedRaw;
	/// <summary>
	/// First level set, chosen by exact level name, Level1 to Level30. Each branch sets targets,
	/// spawns that many items with edge margins or centered placement, starts the timer and builds
	/// the instructions. A name with no branch only logs the analytics screen.
	/// </summary>
	void DefineLevel()
	{
		MyTimer mt = new MyTimer();
		
		isNeedRaw = false;
		
		// Every area in list_spawn is eligible in this set.
		minRangeSpawn = 0;
		maxRangeSpawn = list_spawn.Count;
		
		if(MadLevelManager.MadLevel.currentLevelName == "Level1")
		{
			targetCountCollectedPonies = 5;
			// All ponies in one GenMulti call share the single prefab chosen here, whereas
			// GenMultiChildren draws a new pony for each one.
			GenMulti(RandomChildren(),targetCountCollectedPonies, 0.3f, 0.3f, 0.3f, 0.3f);
			
			mt = DefineLevelTimer(60);
			DefineInstructions(targetCountCollectedPonies, mt);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level2")
		{
			targetCountCollectedPonies = 2;
			GenMulti(RandomChildren(),targetCountCollectedPonies, 0.3f, 0.3f, 0.3f, 0.3f);
			
			mt = DefineLevelTimer(90);
			DefineInstructions(targetCountCollectedPonies, mt);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level3")
		{
			targetCountCollectedPonies = 2;
			GenMulti(RandomChildren(),targetCountCollectedPonies, 0.3f, 0.3f, 0.3f, 0.3f);
			
			mt = DefineLevelTimer(90);
			DefineInstructions(targetCountCollectedPonies, mt);
		}	
		else if(MadLevelManager.MadLevel.currentLevelName == "Level4")
		{
			targetCountCollectedPonies = 1;
			GenMulti(RandomChildren(),targetCountCollectedPonies, 0.3f, 0.3f, 0.3f, 0.3f);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars, 0.25f, 0.25f, 0.25f, 0.25f);
			
			mt = DefineLevelTimer(70);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level5")
		{
			targetCountCollectedPonies = 2;
			GenMulti(RandomChildren(),targetCountCollectedPonies, 0.3f, 0.3f, 0.3f, 0.3f);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars, 0.25f, 0.25f, 0.25f, 0.25f);
			
			mt = DefineLevelTimer(90);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level6")
		{
			targetCountCollectedPonies = 2;
			GenMulti(RandomChildren(),targetCountCollectedPonies, 0.3f, 0.3f, 0.3f, 0.3f);
			
			targetCountStars = 2;
			GenMulti(goStar, targetCountStars, 0.25f, 0.25f, 0.25f, 0.25f);
			
			mt = DefineLevelTimer(90);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level7")
		{
			targetCountCollectedPonies = 2;
			GenMulti(RandomChildren(),targetCountCollectedPonies, 0.2f, 0.2f, 0.2f, 0.2f);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars, 0.25f, 0.25f, 0.25f, 0.25f);
			
			targetCountGoldCoins = 1;
			// Gold coins use the centered overload, so they land within 15 percent margins of the
			// area size.
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level8")
		{
			targetCountCollectedPonies = 3;
			// GenMultiChildren picks a random pony for each spawn, so these levels can mix
			// different ponies.
			GenMultiChildren(targetCountCollectedPonies);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars, 0.25f, 0.25f, 0.25f, 0.25f);
			
			targetCountGoldCoins = 1;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level9")
		{
			targetCountCollectedPonies = 3;
			GenMulti(RandomChildren(),targetCountCollectedPonies, 0.2f, 0.2f, 0.2f, 0.2f);
			
			targetCountStars = 2;
			GenMulti(goStar, targetCountStars, 0.25f, 0.25f, 0.25f, 0.25f);
			
			targetCountGoldCoins = 1;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level10")
		{
			targetCountCollectedPonies = 3;
			GenMulti(RandomChildren(),targetCountCollectedPonies, 0.2f, 0.2f, 0.2f, 0.2f);
			
			targetCountStars = 2;
			GenMulti(goStar, targetCountStars, 0.2f, 0.2f, 0.2f, 0.2f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			
			
			mt = DefineLevelTimer(35);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level11")
		{
			targetCountCollectedPonies = 5;
			GenMulti(RandomChildren(),targetCountCollectedPonies, 0.15f, 0.15f, 0.15f, 0.15f);
			
			mt = DefineLevelTimer(35);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level12")
		{
			targetCountCollectedPonies = 5;
			GenMultiChildren(targetCountCollectedPonies);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars, 0.2f, 0.2f, 0.2f, 0.2f);
			
			mt = DefineLevelTimer(35);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level13")
		{
			targetCountCollectedPonies = 5;
			GenMultiChildren(targetCountCollectedPonies);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars, 0.2f, 0.2f, 0.2f, 0.2f);
			
			targetCountGoldCoins = 1;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			
			mt = DefineLevelTimer(38);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level14")
		{
			targetCountCollectedPonies = 5;
			GenMultiChildren(targetCountCollectedPonies);
			
			targetCountStars = 2;
			GenMulti(goStar, targetCountStars, 0.2f, 0.2f, 0.2f, 0.2f);
			
			targetCountGoldCoins = 1;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			
			mt = DefineLevelTimer(35);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level15")
		{
			targetCountCollectedPonies = 5;
			GenMultiChildren(targetCountCollectedPonies);
			
			targetCountStars = 2;
			GenMulti(goStar, targetCountStars, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			
			mt = DefineLevelTimer(40);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level16")
		{
			targetCountCollectedPonies = 6;
			GenMultiChildren(targetCountCollectedPonies);
			
			targetCountStars = 2;
			GenMulti(goStar, targetCountStars, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			
			mt = DefineLevelTimer(40);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level17")
		{
			targetCountCollectedPonies = 6;
			GenMultiChildren(targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			
			mt = DefineLevelTimer(40);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level18")
		{
			targetCountCollectedPonies = 6;
			GenMultiChildren(targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountGoldCoins = 3;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			
			mt = DefineLevelTimer(45);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level19")
		{
			targetCountCollectedPonies = 10;
			GenMultiChildren(targetCountCollectedPonies);
			
			mt = DefineLevelTimer(45);
			DefineInstructions(targetCountCollectedPonies, mt);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level20")
		{
			targetCountCollectedPonies = 11;
			GenMultiChildren(targetCountCollectedPonies);
			
			mt = DefineLevelTimer(45);
			DefineInstructions(targetCountCollectedPonies, mt);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level21")
		{
			// Collect-only levels write their own instructions and skip the retry note, although
			// the loss bonus still extends the timer.
			targetCountStars = 20;
			GenMulti(goStar, targetCountStars, 0.15f, 0.15f, 0.15f, 0.15f);
			
			mt = DefineLevelTimer(70);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Собери 20 звезд  \n У тебя есть " + mt.defaultTime.ToString() + " сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Collect 20 stars  \n You have " + mt.defaultTime.ToString() + " sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level22")
		{
			targetCountGoldCoins = 20;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			
			mt = DefineLevelTimer(70);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Собери 20 золотых монет  \n У тебя есть " + mt.defaultTime.ToString() + " сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Collect 20 gold coins  \n You have " + mt.defaultTime.ToString() + " sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level23")
		{
			targetCountStars = 20;
			GenMulti(goStar, targetCountStars, 0.15f, 0.15f, 0.15f, 0.15f);
			targetCountGoldCoins = 20;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			
			mt = DefineLevelTimer(140);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Собери 20 золотых монет \n и 20 звезд  \n У тебя есть " + mt.defaultTime.ToString() + " сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Collect 20 gold coins \n and 20 stars \n You have " + mt.defaultTime.ToString() + " sec.";
			
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level24")
		{
			targetCountCollectedPonies = 15;
			GenMultiChildren(targetCountCollectedPonies);
			
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level25")
		{
			targetCountCollectedPonies = 15;
			GenMultiChildren(targetCountCollectedPonies);
			
			targetCountStars = 5;
			// The margins are uneven here: 10 percent on the right, left and down sides and 15
			// percent on the up side.
			GenMulti(goStar, targetCountStars, 0.1f, 0.1f, 0.15f, 0.1f);
			
			mt = DefineLevelTimer(65);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level26")
		{
			targetCountCollectedPonies = 15;
			GenMultiChildren(targetCountCollectedPonies);
			
			targetCountStars = 5;
			GenMulti(goStar, targetCountStars, 0.1f, 0.1f, 0.15f, 0.1f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			
			mt = DefineLevelTimer(70);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level27")
		{
			targetCountCollectedPonies = 17;
			GenMultiChildren(targetCountCollectedPonies);
			
			targetCountStars = 5;
			GenMulti(goStar, targetCountStars, 0.1f, 0.1f, 0.15f, 0.1f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			
			mt = DefineLevelTimer(70);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level28")
		{
			targetCountCollectedPonies = 20;
			GenMultiChildren(targetCountCollectedPonies);
			
			targetCountStars = 5;
			GenMulti(goStar, targetCountStars, 0.1f, 0.1f, 0.15f, 0.1f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			
			mt = DefineLevelTimer(75);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level29")
		{
			targetCountCollectedPonies = 20;
			GenMultiChildren(targetCountCollectedPonies);
			
			targetCountStars = 10;
			GenMulti(goStar, targetCountStars, 0.1f, 0.1f, 0.15f, 0.1f);
			
			targetCountGoldCoins = 10;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.1f, 0.1f, 0.15f, 0.1f);
			
			mt = DefineLevelTimer(90);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level30")
		{
			// Last level of this set: no targets and a 20-second base timer plus the loss bonus.
			// LastLevelWorker supplies the items, and the run ends when the timer runs out.
			isLastLevel= true;
			DefineLevelTimer(20);
			instructionsRU = "Это последний супер уровень! \n Приведи как можно больше пони домой!";
			instructionsEN = "This is last SUPER level. \n Take home ponies \n as more as you can!";
		}
		// Logs the analytics screen for this set after every branch, including names with no
		// branch.
		componentAnalitycs.LogScreen("Levels1");
	}
	
	/// <summary>
	/// Second level set, for names Conf2Lev1 to Conf2Lev50. Each case limits item spawns to a
	/// window of areas, spawns ponies, stars and gold coins, places bots at fixed or random bot
	/// points, starts the timer and builds the instructions. isNeedRaw is set first, so every
	/// Follower spawned here is handed to the Raw controller.
	/// </summary>
	void DefineLevel2()
	{
		MyTimer mt = new MyTimer();
		
		isNeedRaw = true;
		
		switch (MadLevelManager.MadLevel.currentLevelName) 
		{
		case "Conf2Lev1": //0
		{
			// The window [0, 10) lets items land in areas 0 to 9.
			minRangeSpawn = 0;
			maxRangeSpawn = 10;
			targetCountCollectedPonies = 1;
			// Two-argument GenMulti uses the unbounded placement, spread across the chosen area's
			// collider extents.
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			// Places bot prefab 0 at bot point 0 and a second one at point 4.
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,4);
			
			mt = DefineLevelTimer(180);
			DefineInstructions(targetCountCollectedPonies, mt);
			break;
		}
		case "Conf2Lev2": //1
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 10;
			targetCountCollectedPonies = 2;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			GenerateAndDropBot(0,1);
			GenerateAndDropBot(0,6);
			
			mt = DefineLevelTimer(120);
			DefineInstructions(targetCountCollectedPonies, mt);
			break;
		}
		case "Conf2Lev3": //2
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 10;
			targetCountCollectedPonies = 3;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			GenerateAndDropBot(0,1);
			GenerateAndDropBot(0,3);
			
			mt = DefineLevelTimer(120);
			DefineInstructions(targetCountCollectedPonies, mt);
			break;	
		}
		case "Conf2Lev4": //3
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 10;
			targetCountCollectedPonies = 3;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			GenerateAndDropBot(0,1);
			GenerateAndDropBot(0,3);
			GenerateAndDropBot(0,5);
			
			mt = DefineLevelTimer(100);
			DefineInstructions(targetCountCollectedPonies, mt);
			break;	
		}
		case "Conf2Lev5": //4
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 10;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,2);
			GenerateAndDropBot(0,6);
			
			mt = DefineLevelTimer(100);
			DefineInstructions(targetCountCollectedPonies, mt);
			break;	
		}
		case "Conf2Lev6": //5
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 10;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,2);
			GenerateAndDropBot(0,6);
			
			mt = DefineLevelTimer(100);
			DefineInstructions(targetCountCollectedPonies, mt);
			break;	
		}
		case "Conf2Lev7": //6
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 10;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			GenerateAndDropBot(0,1);
			GenerateAndDropBot(0,2);
			GenerateAndDropBot(0,3);
			
			mt = DefineLevelTimer(100);
			DefineInstructions(targetCountCollectedPonies, mt);
			break;	
		}
		case "Conf2Lev8": //7
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 10;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			GenerateAndDropBot(0,4);
			// Two bots can share a spawn point, and they are then placed at the same position.
			GenerateAndDropBot(0,4);
			GenerateAndDropBot(0,5);
			
			mt = DefineLevelTimer(60);
			DefineInstructions(targetCountCollectedPonies, mt);
			break;	
		}
		case "Conf2Lev9": //8
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 10;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			GenerateAndDropBot(0,4);
			GenerateAndDropBot(0,4);
			GenerateAndDropBot(0,5);
			
			mt = DefineLevelTimer(60);
			DefineInstructions(targetCountCollectedPonies, mt);
			break;	
		}
		case "Conf2Lev10": //9
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 10;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,4);
			GenerateAndDropBot(0,6);
			GenerateAndDropBot(0,5);
			
			mt = DefineLevelTimer(60);
			DefineInstructions(targetCountCollectedPonies, mt);
			break;	
		}
		case "Conf2Lev11": //10
		{
			minRangeSpawn = 0;
			// The window widens to areas 0 to 28.
			maxRangeSpawn = 29;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 1; 
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,4);
			GenerateAndDropBot(0,6);
			GenerateAndDropBot(0,5);
			
			mt = DefineLevelTimer(60);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev12": //11
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 29;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,2);
			GenerateAndDropBot(0,6);
			
			mt = DefineLevelTimer(60);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev13": //12
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 29;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,1);
			GenerateAndDropBot(0,3);
			GenerateAndDropBot(0,6);
			
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev14": //13
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 29;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,1);
			GenerateAndDropBot(0,3);
			GenerateAndDropBot(0,5);
			
			mt = DefineLevelTimer(40);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev15": //14
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 29;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,1);
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,6);
			
			mt = DefineLevelTimer(40);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev16": //15
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 29;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,1);
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,6);
			
			mt = DefineLevelTimer(40);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev17": //16
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 29;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,1);
			GenerateAndDropBot(0,3);
			GenerateAndDropBot(0,5);
			
			mt = DefineLevelTimer(40);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev18": //17
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 29;
			targetCountCollectedPonies = 4;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 2;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,3);
			GenerateAndDropBot(0,4);
			GenerateAndDropBot(0,6);
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev19": //18
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 29;
			targetCountCollectedPonies = 5;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,3);
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev20": //19
		{
			// The window [63, 66) keeps items in areas 63 to 65.
			minRangeSpawn = 63;
			maxRangeSpawn = 66;
			targetCountCollectedPonies = 1;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			//add magic to start
			GameObject.Find("PlayerSetup").GetComponent<HealthController>().AddHealth(8);
			// These cases also grant 8 health and set the magic load time to 1 before the bots are
			// placed.
			GameObject.Find("PlayerSetup").GetComponent<MagicController>().magicLoadTime = 1f;
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,3);
			// Bot prefab 1 is used only in Conf2Lev20 to Conf2Lev22; every other placement uses
			// prefab 0.
			GenerateAndDropBot(1, 8);
			GenerateAndDropBot(1, 13);
			GenerateAndDropBot(0,15);
			GenerateAndDropBot(1, 18);
			GenerateAndDropBot(1, 22);
			GenerateAndDropBot(1, 25);
			GenerateAndDropBot(1, 28);
			GenerateAndDropBot(1, 31);
			GenerateAndDropBot(1, 33);
			GenerateAndDropBot(1, 36);
			GenerateAndDropBot(1, 39);
			GenerateAndDropBot(1, 43);
			GenerateAndDropBot(1, 46);
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt);
			break;	
		}
		case "Conf2Lev21": //20
		{
			minRangeSpawn = 60;
			// The window [60, 61) always yields area 60.
			maxRangeSpawn = 61;
			targetCountCollectedPonies = 1;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			//add magic to start
			GameObject.Find("PlayerSetup").GetComponent<HealthController>().AddHealth(8);
			GameObject.Find("PlayerSetup").GetComponent<MagicController>().magicLoadTime = 1f;
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,3);
			GenerateAndDropBot(1, 8);
			GenerateAndDropBot(1, 13);
			GenerateAndDropBot(0,15);
			GenerateAndDropBot(1, 18);
			GenerateAndDropBot(1, 22);
			GenerateAndDropBot(1, 25);
			GenerateAndDropBot(1, 28);
			GenerateAndDropBot(1, 31);
			GenerateAndDropBot(1, 33);
			GenerateAndDropBot(1, 36);
			GenerateAndDropBot(1, 39);
			GenerateAndDropBot(1, 43);
			GenerateAndDropBot(1, 46);
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt);
			break;	
		}
		case "Conf2Lev22": //21
		{
			minRangeSpawn = 63;
			maxRangeSpawn = 66;
			// This case sets only a star target, so the pony target stays 0.
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars);
			//add magic to start
			GameObject.Find("PlayerSetup").GetComponent<HealthController>().AddHealth(8);
			GameObject.Find("PlayerSetup").GetComponent<MagicController>().magicLoadTime = 1f;
			GenerateAndDropBot(0,0);
			GenerateAndDropBot(0,3);
			GenerateAndDropBot(1, 8);
			GenerateAndDropBot(1, 13);
			GenerateAndDropBot(0,15);
			GenerateAndDropBot(1, 18);
			GenerateAndDropBot(1, 22);
			GenerateAndDropBot(1, 25);
			GenerateAndDropBot(1, 28);
			GenerateAndDropBot(1, 31);
			GenerateAndDropBot(1, 33);
			GenerateAndDropBot(1, 36);
			GenerateAndDropBot(1, 39);
			GenerateAndDropBot(1, 43);
			GenerateAndDropBot(1, 46);
			mt = DefineLevelTimer(40);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди  1 звезду.\n У тебя много здоровья и магия заражается быстро \n У тебя есть " + mt.defaultTime.ToString() + " сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found only 1 star \n You have some health and quick magic load\n You have " + mt.defaultTime.ToString() + " sec.";
			break;	
		}
		case "Conf2Lev23": //22
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 40; 
			targetCountCollectedPonies = 5;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,8);
			GenerateAndDropBot(0,10);
			GenerateAndDropBot(0,14);
			
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev24": //23
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 40; 
			targetCountCollectedPonies = 5;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,8);
			GenerateAndDropBot(0,10);
			GenerateAndDropBot(0,14);
			GenerateAndDropBot(0,5);
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev25": //24
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 40; 
			targetCountCollectedPonies = 5;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,8);
			GenerateAndDropBot(0,10);
			GenerateAndDropBot(0,14);
			GenerateAndDropBot(0,5);
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev26": //25
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 40; 
			targetCountCollectedPonies = 5;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,1);
			GenerateAndDropBot(0,7);
			GenerateAndDropBot(0,13);
			GenerateAndDropBot(0,14);
			mt = DefineLevelTimer(30);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev27": //26
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 40; 
			targetCountCollectedPonies = 6;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,1);
			GenerateAndDropBot(0,7);
			GenerateAndDropBot(0,13);
			GenerateAndDropBot(0,14);
			mt = DefineLevelTimer(30);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev28": //27
		{


			minRangeSpawn = 0;
			maxRangeSpawn = 56; 
			targetCountCollectedPonies = 6;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,1);
			GenerateAndDropBot(0,7);
			GenerateAndDropBot(0,13);
			GenerateAndDropBot(0,14);
			GenerateAndDropBot(0,27);
			GenerateAndDropBot(0,20);
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev29": //28
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 56; 
			targetCountCollectedPonies = 6;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,1);
			GenerateAndDropBot(0,5);
			GenerateAndDropBot(0,13);
			GenerateAndDropBot(0,12);
			GenerateAndDropBot(0,25);
			GenerateAndDropBot(0,20);
			mt = DefineLevelTimer(50);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev30": //29
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 56; 
			targetCountCollectedPonies = 6;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,3);
			GenerateAndDropBot(0,9);
			GenerateAndDropBot(0,14);
			GenerateAndDropBot(0,18);
			GenerateAndDropBot(0,19);
			GenerateAndDropBot(0,25);
			mt = DefineLevelTimer(45);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev31": //30
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 56; 
			targetCountCollectedPonies = 7;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,3);
			GenerateAndDropBot(0,9);
			GenerateAndDropBot(0,14);
			GenerateAndDropBot(0,18);
			GenerateAndDropBot(0,19);
			GenerateAndDropBot(0,25);
			mt = DefineLevelTimer(45);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev32": //31
		{
			
			minRangeSpawn = 41;
			maxRangeSpawn = 56; 
			targetCountCollectedPonies = 7;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,4);
			GenerateAndDropBot(0,10);
			GenerateAndDropBot(0,13);
			GenerateAndDropBot(0,22);
			GenerateAndDropBot(0,23);
			GenerateAndDropBot(0,24);
			mt = DefineLevelTimer(45);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev33": //32
		{
			minRangeSpawn = 41;
			maxRangeSpawn = 56; 
			targetCountCollectedPonies = 7;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,6);
			GenerateAndDropBot(0,12);
			GenerateAndDropBot(0,15);
			GenerateAndDropBot(0,26);
			GenerateAndDropBot(0,28);
			GenerateAndDropBot(0,24);
			mt = DefineLevelTimer(45);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev34": //33
		{
			// Equal bounds make integer Random.Range return the minimum, so every item lands in
			// area 57.
			minRangeSpawn = 57;
			maxRangeSpawn = 57; 
			targetCountCollectedPonies = 7;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,6);
			GenerateAndDropBot(0,15);
			GenerateAndDropBot(0,16);
			mt = DefineLevelTimer(45);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev35": //34
		{
			minRangeSpawn = 57;
			maxRangeSpawn = 57; 
			targetCountCollectedPonies = 7;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,6);
			GenerateAndDropBot(0,15);
			GenerateAndDropBot(0,16);
			mt = DefineLevelTimer(45);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev36": //35
		{
			minRangeSpawn = 57;
			maxRangeSpawn = 57; 
			targetCountCollectedPonies = 7;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars);
			GenerateAndDropBot(0,14);
			GenerateAndDropBot(0,15);
			GenerateAndDropBot(0,16);
			mt = DefineLevelTimer(45);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars);
			break;	
		}
		case "Conf2Lev37": //36
		{
			
			minRangeSpawn = 58;
			maxRangeSpawn = 63; 
			targetCountCollectedPonies = 10;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 6;
			GenMulti(goStar, targetCountStars);
			targetCountGoldCoins = 2; 
			// Gold coins use the centered placement with 15 percent margins.
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			GenerateAndDropBot(0,28);
			GenerateAndDropBot(0,33);
			GenerateAndDropBot(0,4);
			GenerateAndDropBot(0,30);
			mt = DefineLevelTimer(65);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
			break;	
		}
		case "Conf2Lev38": //37
		{
			minRangeSpawn = 58;
			maxRangeSpawn = 63; 
			targetCountCollectedPonies = 10;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 6;
			GenMulti(goStar, targetCountStars);
			targetCountGoldCoins = 3;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			GenerateAndDropBot(0,28);
			GenerateAndDropBot(0,33);
			GenerateAndDropBot(0,4);
			GenerateAndDropBot(0,30);
			mt = DefineLevelTimer(45);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
			break;	
		}
		case "Conf2Lev39": //38
		{
			minRangeSpawn = 58;
			maxRangeSpawn = 63; 
			targetCountCollectedPonies = 10;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 6;
			GenMulti(goStar, targetCountStars);
			targetCountGoldCoins = 3;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			GenerateAndDropBot(0,28);
			GenerateAndDropBot(0,33);
			GenerateAndDropBot(0,4);
			GenerateAndDropBot(0,30);
			mt = DefineLevelTimer(45);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
			break;	
		}
		
		case "Conf2Lev40": //39
		{
			minRangeSpawn = 63;
			maxRangeSpawn = 66; 
			targetCountCollectedPonies = 10;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 6;
			GenMulti(goStar, targetCountStars);
			targetCountGoldCoins = 3;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			GenerateAndDropBot(0,34);
			GenerateAndDropBot(0,36);
			GenerateAndDropBot(0,46);
			GenerateAndDropBot(0,41);
			mt = DefineLevelTimer(45);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
			break;	
		}
		case "Conf2Lev41": //40
		{
			minRangeSpawn = 63;
			maxRangeSpawn = 66; 
			targetCountCollectedPonies = 10;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 6;
			GenMulti(goStar, targetCountStars);
			targetCountGoldCoins = 3;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			GenerateAndDropBot(0,35);
			GenerateAndDropBot(0,37);
			GenerateAndDropBot(0,42);
			GenerateAndDropBot(0,44);
			mt = DefineLevelTimer(55);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
			break;	
		}
		case "Conf2Lev42": //41
		{
			minRangeSpawn = 63;
			maxRangeSpawn = 66; 
			targetCountCollectedPonies = 10;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 6;
			GenMulti(goStar, targetCountStars);
			targetCountGoldCoins = 3;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			GenerateAndDropBot(0,35);
			GenerateAndDropBot(0,37);
			GenerateAndDropBot(0,42);
			GenerateAndDropBot(0,44);
			mt = DefineLevelTimer(55);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
			break;	
		}
		case "Conf2Lev43": //42
		{
			minRangeSpawn = 63;
			maxRangeSpawn = 66; 
			targetCountCollectedPonies = 6;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 6;
			GenMulti(goStar, targetCountStars);
			targetCountGoldCoins = 6;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			GenerateAndDropBot(0,35);
			GenerateAndDropBot(0,37);
			GenerateAndDropBot(0,42);
			GenerateAndDropBot(0,44);
			GenerateAndDropBot(0,44);
			mt = DefineLevelTimer(55);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
			break;	
		}
		case "Conf2Lev44": //43
		{
			minRangeSpawn = 67;
			maxRangeSpawn = 77; 
			targetCountCollectedPonies = 6;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 6;
			GenMulti(goStar, targetCountStars);
			targetCountGoldCoins = 6;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			GenerateAndDropBot(0,42);
			GenerateAndDropBot(0,43);
			GenerateAndDropBot(0,44);
			GenerateAndDropBot(0,46);
			GenerateAndDropBot(0,44);
			mt = DefineLevelTimer(55);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
			break;	
		}
		case "Conf2Lev45": //44
		{
			minRangeSpawn = 67;
			maxRangeSpawn = 77; 
			targetCountCollectedPonies = 7;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 6;
			GenMulti(goStar, targetCountStars);
			targetCountGoldCoins = 6;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			GenerateAndDropBot(0,42);
			GenerateAndDropBot(0,43);
			GenerateAndDropBot(0,44);
			GenerateAndDropBot(0,46);
			GenerateAndDropBot(0,44);
			mt = DefineLevelTimer(55);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
			break;	
		}
		case "Conf2Lev46": //45
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 77; 
			targetCountCollectedPonies = 10;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			// Bot points are drawn at random from 0 to 45 here, so two bots can land on the same
			// point.
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			mt = DefineLevelTimer(55);
			DefineInstructions(targetCountCollectedPonies, mt);
			
			break;	
		}
		case "Conf2Lev47": //46
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 77; 
			targetCountCollectedPonies = 10;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars);
			targetCountGoldCoins = 1;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			mt = DefineLevelTimer(55);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
			
			break;	
		}
		case "Conf2Lev48": //47
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 77; 
			targetCountCollectedPonies = 10;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars);
			targetCountGoldCoins = 1;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			mt = DefineLevelTimer(55);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
			
			break;	
		}
		case "Conf2Lev49": //48
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 77; 
			targetCountCollectedPonies = 10;
			GenMulti(RandomChildren(),targetCountCollectedPonies);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars);
			targetCountGoldCoins = 1;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			mt = DefineLevelTimer(55);
			DefineInstructions(targetCountCollectedPonies, mt, targetCountStars, targetCountGoldCoins);
			
			break;	
		}
		case "Conf2Lev50": //49
		{
			minRangeSpawn = 0;
			maxRangeSpawn = 77; 

			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			GenerateAndDropBot(0,UnityEngine.Random.Range(0, 46));
			// Last level of this set: 14 bots at random points, no targets, and a 30-second base
			// timer. LastLevelWorker supplies the items.
			isLastLevel = true;
			DefineLevelTimer(30);
			instructionsRU = "Это последний супер уровень! \n Приведи как можно больше пони домой!";
			instructionsEN = "This is last SUPER level. \n Take home ponies \n as more as you can!";
			break;	
		}
		// A name with no case leaves the targets at 0, starts no timer and spawns nothing.
		default:
			break;
		}
		// Logs this set's analytics screen after any case.
		componentAnalitycs.LogScreen("Levels2");
	}
	
	/// <summary>
	/// Spawns _count ponies, drawing a fresh random prefab each time, with the unbounded placement.
	/// A count of 0 or less spawns none.
	/// </summary>
	void GenMultiChildren(int _count)
	{
		for(int i = 1; i <= _count; i++)
		{
			GenerateAndDropGameobjectOnTerrain(RandomChildren());
		}
	}
	/// <summary>
	/// Spawns _count copies of one prefab across the chosen area's collider extents.
	/// </summary>
	void GenMulti(GameObject _go, int _count)
	{
		for(int i = 1; i <= _count; i++)
		{
			GenerateAndDropGameobjectOnTerrain(_go);
		}
	}
	/// <summary>
	/// Spawns _count copies with the centered placement, 15 percent in from each edge of the area
	/// size.
	/// </summary>
	void GenMulti(GameObject _go, int _count, bool withBorder)
	{
		for(int i = 1; i <= _count; i++)
		{
			GenerateAndDropGameobjectOnTerrain(_go, true);
		}
	}
	/// <summary>
	/// Spawns _count copies with caller-given margins, each a fraction of the area size.
	/// </summary>
	void GenMulti(GameObject _go, int _count, float right, float left, float up, float down)
	{
		for(int i = 1; i <= _count; i++)
		{
			GenerateAndDropGameobjectOnTerrain(_go, right, left, up, down);
		}
	}
	/// <summary>
	/// Chooses a spawn area by index in [minRangeSpawn, maxRangeSpawn). Each drop calls this first,
	/// so consecutive items can land in different areas.
	/// </summary>
	void SetRandomSpawnPoint()
	{
		goTerrain = list_spawn[UnityEngine.Random.Range(minRangeSpawn, maxRangeSpawn)];
	}
	
	/// <summary>
	/// X is spread around the collider bounds center and Z around the area's transform position,
	/// each by up to the bounds extents; Y is the area's transform height, and a random yaw is
	/// applied. For example, a center x of 50 with extent 10 gives an x between 40 and 60.
	/// </summary>
	void GenerateAndDropGameobjectOnTerrain(GameObject _goWhichWillBeDropped)
	{
		SetRandomSpawnPoint();
		GameObject newObject = (GameObject)Instantiate(_goWhichWillBeDropped, 
		                                               new Vector3 (goTerrain.GetComponent<Collider>().bounds.center.x + UnityEngine.Random.Range(-goTerrain.GetComponent<Collider>().bounds.extents.x, goTerrain.GetComponent<Collider>().bounds.extents.x), 
		                                                            goTerrain.GetComponent<Collider>().transform.position.y,
		                                                            goTerrain.transform.position.z + UnityEngine.Random.Range(-goTerrain.GetComponent<Collider>().bounds.extents.z, goTerrain.GetComponent<Collider>().bounds.extents.z)), 
		                                               Quaternion.Euler(0, UnityEngine.Random.Range (0, 360), 0)); 
		// The copy is adjusted and parented before activation, then passed to RawWorker.
		TurnOff(newObject);
		newObject.transform.parent = goParentBonuses.transform;
		// Activated explicitly, so a prefab saved inactive still appears.
		newObject.SetActive(true); 
		RawWorker(newObject);
	}
	/// <summary>
	/// X is drawn between size.x times left and size.x minus size.x times right, and Z between
	/// size.z times down and size.z minus size.z times up. Both are measured from world zero, not
	/// from the area's position, and Y is twice the area's transform height. For example, size.x
	/// 100 with 0.3 margins gives an x between 30 and 70.
	/// </summary>
	void GenerateAndDropGameobjectOnTerrain(GameObject _goWhichWillBeDropped, float right, float left, float up, float down)
	{
		SetRandomSpawnPoint();
		GameObject newObject = (GameObject)Instantiate(_goWhichWillBeDropped, 
		                                               new Vector3 (UnityEngine.Random.Range(goTerrain.GetComponent<Collider>().bounds.size.x * left, goTerrain.GetComponent<Collider>().bounds.size.x - goTerrain.GetComponent<Collider>().bounds.size.x * right), 
		                                                            goTerrain.GetComponent<Collider>().transform.position.y * 2,
		                                                            UnityEngine.Random.Range(goTerrain.GetComponent<Collider>().bounds.size.z * down, goTerrain.GetComponent<Collider>().bounds.size.z - goTerrain.GetComponent<Collider>().bounds.size.z * up)), 
		                                               Quaternion.Euler(0, UnityEngine.Random.Range (0, 360), 0)); 
		TurnOff(newObject);
		newObject.transform.parent = goParentBonuses.transform;
		newObject.SetActive(true);
		RawWorker(newObject);
	}
	
	
	/// <summary>
	/// Same scheme as the margin version, with 15 percent on every side. For example, a size of 200
	/// gives values between 30 and 170. The bool only selects this overload.
	/// </summary>
	void GenerateAndDropGameobjectOnTerrain(GameObject _goWhichWillBeDropped, bool isCentered)
	{
		SetRandomSpawnPoint();
		GameObject newObject = (GameObject)Instantiate(_goWhichWillBeDropped, 
		                                               new Vector3 (UnityEngine.Random.Range(goTerrain.GetComponent<Collider>().bounds.size.x * 0.15f, goTerrain.GetComponent<Collider>().bounds.size.x - goTerrain.GetComponent<Collider>().bounds.size.x * 0.15f), 
		                                                            goTerrain.GetComponent<Collider>().transform.position.y * 2,
		                                                            UnityEngine.Random.Range(goTerrain.GetComponent<Collider>().bounds.size.z * 0.15f, goTerrain.GetComponent<Collider>().bounds.size.z - goTerrain.GetComponent<Collider>().bounds.size.z * 0.15f)), 
		                                               Quaternion.Euler(0, UnityEngine.Random.Range (0, 360), 0)); 
		TurnOff(newObject);
		newObject.transform.parent = goParentBonuses.transform;
		newObject.SetActive(true);
		RawWorker(newObject);
	}
	
	/// <summary>
	/// Instantiates bot prefab _numBOT at bot point _numSpawnPoint with no rotation and parents it
	/// under the scene object named SpawnPointsBot. An index outside either list throws.
	/// </summary>
	void GenerateAndDropBot(int _numBOT, int _numSpawnPoint)
	{
		GameObject newBot = (GameObject)Instantiate(list_sourceBots[_numBOT], 
		                                            list_spawn_bots[_numSpawnPoint].position ,
		                                            Quaternion.identity);
		newBot.transform.parent = GameObject.Find("SpawnPointsBot").transform;      
	}
	
	/// <summary>
	/// On Level23 and Level29 only, spawned objects tagged Bonus have their Animator and Light
	/// switched off; other levels leave them unchanged. Bonus prefabs used on those levels
	/// therefore need both components.
	/// </summary>
	void TurnOff(GameObject _goWhichWillBeDropped)
	{
		if(MadLevelManager.MadLevel.currentLevelName == "Level23" ||
		   MadLevelManager.MadLevel.currentLevelName == "Level29"
		   )
		{
			if(_goWhichWillBeDropped.tag == "Bonus")
			{
				Animator _Animator = _goWhichWillBeDropped.GetComponent<Animator>();
				_Animator.enabled = false;
				
				Light _Light = _goWhichWillBeDropped.GetComponent<Light>();
				_Light.enabled = false;
			}
		}
	}
	/// <summary>
	/// On second-set levels, each spawned object tagged Follower is added to the Raw controller's
	/// target list, and the controller is switched on.
	/// </summary>
	void RawWorker(GameObject _go)
	{
		if(isNeedRaw && _go.tag == "Follower")
		{
			GameObject.Find("Raw").GetComponent<RawController>().list_targets.Add(_go);
			GameObject.Find("Raw").GetComponent<RawController>().isRawActive = true;
		}
	}
	
	/// <summary>
	/// Advances the saved preset by one, wraps from 6 back to 0, saves the new value and applies
	/// it. For example, 2 becomes 3 and 6 becomes 0.
	/// </summary>
	void CameraChange()
	{
		int _cameraSet = PlayerPrefs.GetInt("cameraParams") + 1;
		if(_cameraSet > 6)
		{
			_cameraSet = 0;
		}
		PlayerPrefs.SetInt("cameraParams", _cameraSet);
		PlayerPrefs.Save();
		CameraSet(_cameraSet);
	}
	
	/// <summary>
	/// Writes distance, height and rotation damping for presets 0 to 6 to the camera's collision
	/// checker. Values outside that range change nothing.
	/// </summary>
	void  CameraSet(int _cameraParams)
	{
		CameraCheckerCollision _camera = GameObject.Find("Camera").GetComponent<CameraCheckerCollision>();
		switch (_cameraParams) {
		case 0:
			_camera.distanceDefault = 8;
			_camera.height = 2;
			_camera.rotationDamping = 2;
			break;
		case 1:
			_camera.distanceDefault = 12;
			_camera.height = 0;
			_camera.rotationDamping = 0.9f;
			break;
		case 2:
			_camera.distanceDefault = 14;
			_camera.height = 2.14f;
			_camera.rotationDamping = 2;
			break;
		case 3:
			_camera.distanceDefault = 27;
			_camera.height = 7;
			_camera.rotationDamping = 0.3f;
			break;
		case 4:
			_camera.distanceDefault = 8;
			_camera.height = 2;
			_camera.rotationDamping = 4;
			break;
		case 5:
			_camera.distanceDefault = 30;
			_camera.height = 33;
			_camera.rotationDamping = 0.1f;
			break;
		case 6:
			_camera.distanceDefault = 44;
			_camera.height = 22;
			_camera.rotationDamping = 0.1f;
			break;
		default:
			break;
		}
	} 
	
}
