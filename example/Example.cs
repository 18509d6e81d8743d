// The example that plays Unity's part: it builds the game's scenes from plain placeholder objects
// (no art: textures and sprites are blank named objects, sounds are blank WAV clips) and plays them
// with typed commands, one a line, from standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using MadLevelManager;
using UnityEngine;
using UnityEngine.UI;
using VacuumShaders.CurvedWorld.Water;

public static class Example
{
	static readonly string[] gaits = { "Gallop", "Trot", "Tarsus" };
	static readonly string[] idles = { "Idle", "Start Eating", "Eating", "End Eating", "Attack", "Attack02", "Rearing up (Attack01)", "Simple Idle" };

	public static void Main (string[] args)
	{
		Start (args.Length > 0 ? args [0] : "prefs.txt");
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null)
			Command (line);
	}

	// A new world from the saved PlayerPrefs, or from the starting profile where none are saved.
	public static void Start (string prefsPath)
	{
		if (!File.Exists (prefsPath))
			File.Copy (Path.Combine (AppContext.BaseDirectory, "profile.txt"), prefsPath);
		PlayerPrefs.path = prefsPath;
		Host.Reset ();
		Host.AddScene ("Menu", BuildMenu);
		Host.AddScene ("LevelsMenu", BuildLevelsMenu);
		Host.AddScene ("Game", BuildGame);
		MadLevel.Configure (Enumerable.Range (1, 30).Select (i => "Level" + i).Concat (Enumerable.Range (1, 50).Select (i => "Conf2Lev" + i))
			.Select (level => new KeyValuePair<string, string> (level, "Game")).ToList ());
		Host.LoadScene ("Menu");
	}

	public static void Command (string line)
	{
		string[] words = line.Trim ().Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string rest = line.Trim ().Substring (words [0].Length).Trim ();
		GameObject go;
		switch (words [0]) {
		case "run":
			Host.Run (Number (words [1]));
			break;
		case "key":
			Host.PressKey ((KeyCode)Enum.Parse (typeof(KeyCode), words [1]));
			Host.Frame ();
			break;
		case "tap":
			Host.Tap (Number (words [1]), Number (words [2]));
			Host.Frame ();
			break;
		case "stick":
			Host.Stick (Number (words [1]), Number (words [2]));
			break;
		case "click":
			if ((go = Found (rest)) != null)
				go.GetComponent<Button> ().onClick.Invoke ();
			Host.Frame ();
			break;
		case "touch":
			string target = words.Length > 2 ? string.Join (" ", words.Take (words.Length - 1).Skip (1)) : rest;
			GameObject mover = Found (words.Length > 2 ? words [words.Length - 1] : "PlayerSetup");
			if ((go = Found (target)) != null && mover != null)
				mover.transform.position = go.transform.position;
			Host.Frame ();
			break;
		case "send":
			if ((go = Found (words [1])) != null)
				go.SendMessage (words [2]);
			Host.Frame ();
			break;
		case "level":
			if (Application.loadedLevelName == "LevelsMenu")
				MadLevel.LoadLevelByName (rest);
			else
				Console.WriteLine ("levels are chosen in LevelsMenu");
			Host.Frame ();
			break;
		case "screen":
			Console.WriteLine ("scene " + Application.loadedLevelName + ", time " + Time.time.ToString ("0.00", CultureInfo.InvariantCulture));
			foreach (string drawn in Host.drawn)
				Console.WriteLine ("  " + drawn);
			Console.WriteLine ("  fog " + RenderSettings.fogColor);
			Console.WriteLine ("  shader keywords " + string.Join (" ", Host.ShaderKeywords));
			break;
		case "show":
			foreach (GameObject each in Host.Objects.Where (g => g.name == rest))
				Show (each);
			break;
		case "prefs":
			Console.WriteLine (File.Exists (PlayerPrefs.path) ? File.ReadAllText (PlayerPrefs.path).TrimEnd () : "(none saved)");
			break;
		case "quit":
			Application.Quit ();
			break;
		default:
			Console.WriteLine ("commands: run SECONDS, key NAME, tap X Y, click NAME, stick H V, touch NAME[#K] [MOVER], send NAME METHOD, level NAME, screen, show NAME, prefs, quit");
			break;
		}
	}

	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	// NAME, or NAME#K for the K-th active object of that name.
	static GameObject Found (string name)
	{
		int mark = name.LastIndexOf ('#');
		int k = mark > 0 ? int.Parse (name.Substring (mark + 1)) : 1;
		GameObject go = Host.Objects.Where (g => g.activeInHierarchy && g.name == (mark > 0 ? name.Substring (0, mark) : name)).Skip (k - 1).FirstOrDefault ();
		if (go == null)
			Console.WriteLine ("no active object " + name);
		return go;
	}

	static void Show (GameObject go)
	{
		Console.WriteLine (go.name + " active " + go.activeInHierarchy + ", position " + go.transform.position + ", rotation " + go.transform.eulerAngles);
		IEnumerable<string> children = Host.Objects.Where (g => g.transform.parent == go.transform).Select (g => g.name);
		if (children.Any ())
			Console.WriteLine ("  children: " + string.Join (", ", children.GroupBy (n => n).Select (n => n.Count () > 1 ? n.Key + " x" + n.Count () : n.Key)));
		foreach (Component c in Host.Components (go)) {
			Type type = c.GetType ();
			IEnumerable<string> values = type.GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
				.Where (f => f.DeclaringType != typeof(Component))
				.Select (f => f.Name + "=" + Format (f.GetValue (f.IsStatic ? null : c)))
				.Concat (type.GetProperties (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					.Where (p => p.GetIndexParameters ().Length == 0)
					.Select (p => p.Name + "=" + Format (p.GetValue (c))));
			bool off = c is Behaviour && !((Behaviour)c).enabled;
			Console.WriteLine ("  " + type.Name + (off ? " (disabled)" : "") + ": " + string.Join (", ", values));
		}
	}

	static string Format (object value)
	{
		if (value == null)
			return "null";
		if (value is float)
			return ((float)value).ToString ("0.##", CultureInfo.InvariantCulture);
		if (value is IList)
			return ((IList)value).Count > 6 ? "[" + ((IList)value).Count + " items]" : "[" + string.Join (", ", ((IList)value).Cast<object> ().Select (Format)) + "]";
		return value.ToString ();
	}

	// Placeholder pieces.

	static GameObject Make (string name, Vector3 position, Transform parent = null)
	{
		GameObject go = new GameObject (name);
		go.transform.parent = parent;
		go.transform.position = position;
		return go;
	}

	static T Add<T> (GameObject go, Action<T> set = null) where T : Component, new()
	{
		T c = go.AddComponent<T> ();
		if (set != null)
			set (c);
		return c;
	}

	static void Box (GameObject go, float size, bool trigger = false, bool rigidbody = false)
	{
		Add<BoxCollider> (go, b => {
			b.size = Vector3.one * size;
			b.isTrigger = trigger;
		});
		if (rigidbody)
			Add<Rigidbody> (go);
	}

	static Texture Art (string name)
	{
		return new Texture { name = name };
	}

	static AudioClip Clip (string name)
	{
		return Resources.LoadAll<AudioClip> ("Sounds").First (c => c.name == name);
	}

	static Animation Gaits (GameObject go)
	{
		Animation animation = Add<Animation> (go);
		foreach (string clip in gaits.Concat (idles)) {
			animation.AddClip (new AnimationClip { name = clip, length = clip.Contains ("Eating") ? 1.5f : 2 }, clip);
			// The run cycles loop, as a model's are imported; the idles play once.
			if (gaits.Contains (clip))
				animation [clip].wrapMode = WrapMode.Loop;
		}
		return animation;
	}

	// The scenes, in build order.

	static void BuildMenu ()
	{
		GameObject menu = new GameObject ("MainMenu");
		Add<AutoFadeAlternative> (menu, f => f.fadeTexture = Art ("Fade"));
		Add<AudioSource> (menu);
		GoogleAnalyticsV3 analytics = Add<GoogleAnalyticsV3> (menu);
		GameObject titleEn = new GameObject ("TitleEN"), titleRu = new GameObject ("TitleRU");
		Add<MainMenuController> (menu, m => {
			m.goEN = titleEn;
			m.goRU = titleRu;
			m.spriteIsEn = new Sprite { name = "LanguageEN" };
			m.spriteIsRu = new Sprite { name = "LanguageRU" };
			m.list__font_music = new List<AudioClip> { Clip ("music1"), Clip ("music2") };
			m.componentAnalitycs = analytics;
		});
		foreach (string name in new[] { "ButtonPlay", "ButtonSound", "ButtonLanguage" }) {
			GameObject button = new GameObject (name);
			Add<Button> (button);
			Add<Image> (button, i => i.sprite = new Sprite { name = name == "ButtonLanguage" ? "LanguageEN" : name });
		}
	}

	static void BuildLevelsMenu ()
	{
		GameObject music = new GameObject ("Music");
		Add<AudioSource> (music);
		Add<SoundMusicController> (music);
	}

	static void BuildGame ()
	{
		GameObject controller = new GameObject ("GameController");
		GameObject analytics = new GameObject ("GoogleAnalytics");
		GameObject bonuses = new GameObject ("Bonuses");
		GameObject spawnPointsBot = new GameObject ("SpawnPointsBot");

		List<GameObject> spawns = new List<GameObject> ();
		for (int i = 0; i < 77; i++) {
			float size = 30 + i % 7 * 5;
			GameObject area = Make ("SpawnArea" + i, new Vector3 (size / 2, 0, size / 2));
			Add<BoxCollider> (area, b => {
				b.size = new Vector3 (size, 1, size);
				b.isTrigger = true;
			});
			spawns.Add (area);
		}
		List<Transform> botPoints = new List<Transform> ();
		for (int i = 0; i < 47; i++)
			botPoints.Add (Make ("SpawnPointBot" + i, new Vector3 (100 + i % 8 * 30, 0, 20 + i / 8 * 30), spawnPointsBot.transform).transform);

		Add<AudioSource> (controller);
		Add<MainGameController> (controller, m => {
			m.list_sourceChildren = new List<GameObject> { Foal ("Foal1"), Foal ("Foal2"), Foal ("Foal3") };
			m.list_sourceBots = new List<GameObject> { Bot ("Bot1", 16, 4), Bot ("Bot2", 20, 5) };
			m.list_spawn = spawns;
			m.list_spawn_bots = botPoints;
			m.isReklama = true;
			m.goGoldCoin = Bonus ("GoldCoin");
			m.goStar = Bonus ("GoldStar");
			m.goSilverCoin = Bonus ("SilverCoin");
			m.goClock = Bonus ("Clock");
			m.goHeart = Bonus ("Heart");
			m.goMagnet = Bonus ("Magnet");
			Add<MagnetControllerOnBonus> (m.goMagnet);
			m.list__font_music = Enumerable.Range (1, 6).Select (i => Clip ("music" + i)).ToList ();
			m.imageWin = Art ("Win");
			m.imageLoose = Art ("Loose");
			m.imagePause = Art ("Pause");
			m.imageLooseKilled = Art ("LooseKilled");
			m.goParentBonuses = bonuses;
			m.componentAnalitycs = Add<GoogleAnalyticsV3> (analytics);
		});

		GameObject player = Make ("PlayerSetup", new Vector3 (-10, 0, -10));
		player.tag = "Player";
		List<GameObject> characters = new List<GameObject> ();
		foreach (string name in new[] { "Mother1", "Mother2" }) {
			GameObject character = Make (name, player.transform.position, player.transform);
			Gaits (character);
			character.SetActive (false);
			characters.Add (character);
		}
		Add<Controller3DExample> (player);
		Add<LoaderPlayer> (player, l => l.list_Players = characters);
		Add<PlayerBonusWorker> (player, p => {
			p.auGold = Clip ("gold");
			p.auSilver = Clip ("silver");
			p.auStar = Clip ("star");
			p.auClock = Clip ("clock");
		});
		Add<HealthController> (player);
		Add<MagicController> (player);
		Add<RawOnPlayer> (player);
		Add<Spawner> (player, s => {
			s.startPosition = player.transform.position;
			s.underY = -20;
		});
		Add<AudioSource> (player);
		Box (player, 1, false, true);
		GameObject raw = Make ("Raw", player.transform.position + new Vector3 (0, 3, 0), player.transform);
		Add<RawController> (raw);
		Make ("RawModel", raw.transform.position, raw.transform);

		GameObject house = Make ("House", new Vector3 (-10, 0, -20));
		Add<House> (house);
		Box (house, 6, true);
		Add<Timer> (new GameObject ("Timer"));
		new GameObject ("CNControlCamera");
		Add<Button> (new GameObject ("ButtonMagic"));
		GameObject camera = Make ("Camera", new Vector3 (-10, 2, -18));
		camera.tag = "MainCamera";
		Add<Camera> (camera);
		Add<CameraCheckerCollision> (camera);

		GameObject tutorial = new GameObject ("Tutorial");
		GameObject person = Make ("PlayerPerson", new Vector3 (0, 0, -60), tutorial.transform);
		Gaits (Make ("PersonModel", person.transform.position, person.transform));
		GameObject child = Make ("PersonChild", new Vector3 (-2, 0, -60), person.transform);
		for (int i = 1; i <= 7; i++)
			Make ("Point" + i, new Vector3 (i * 5, 0, -60), tutorial.transform);
		Add<Tutorial> (tutorial, t => {
			t.animChild = Gaits (child);
			t.info1 = Art ("Info1");
			t.info2 = Art ("Info2");
			t.info3 = Art ("Info3");
			t.info4 = Art ("Info4");
			t.info5 = Art ("Info5");
			t.textureWin = Art ("TutorialWin");
		});

		Add<AdmobVNTIS> (new GameObject ("AdmobVNTISObject"));
		Add<AdmobVNTIS_Interstitial> (new GameObject ("AdmobVNTISInterstitialObject"));
		Add<AdmobMIRETRA> (new GameObject ("AdmobMIRETRAObject"));
		Add<FpsCounter> (new GameObject ("FpsCounter"));
		Add<Fog> (new GameObject ("Fog"), f => f.fogColor = new Color (0.6f, 0.7f, 0.8f));
		GameObject tree = Make ("Tree", new Vector3 (-30, 0, 10));
		tree.tag = "Tree";
		Box (tree, 2);
		GameObject bush = Make ("Bush", new Vector3 (-10, 0, 0));
		Add<BillboardLaub> (bush);
		Add<Renderer> (bush);
		GameObject sun = Make ("Sun", new Vector3 (0, 50, 0));
		sun.transform.eulerAngles = new Vector3 (50, 330, 0);
		Add<Light> (sun);
		GameObject water = Make ("Water", new Vector3 (-50, -1, 30));
		Add<WaterBase> (water, w => w.sharedMaterial = new Material { name = "WaterMaterial" });
		Add<GerstnerDisplace> (water);
		Add<SpecularLighting> (water, s => s.specularLight = sun.transform);
		Make ("Pit", new Vector3 (-10, -30, -10));
		GameObject jump = Make ("LevelJump", new Vector3 (-400, 0, -400));
		Add<LevelJump> (jump, j => j.levelName = "LevelsMenu");
		Box (jump, 4, true);
	}

	static GameObject Foal (string name)
	{
		GameObject foal = new GameObject (name);
		foal.tag = "Follower";
		Gaits (foal);
		Add<AudioSource> (foal);
		Add<PonyChildrenMover> (foal, p => p.auPony = Clip ("pony"));
		Box (foal, 1, false, true);
		return Host.Prefab (foal);
	}

	static GameObject Bonus (string name)
	{
		GameObject bonus = new GameObject (name);
		bonus.tag = "Bonus";
		Add<RotateObject> (bonus, r => r.axisSpeed = new Vector3 (0, 90, 0));
		Add<BonusController> (bonus);
		Add<Animator> (bonus);
		Add<Light> (bonus);
		Box (bonus, 1, false, true);
		return Host.Prefab (bonus);
	}

	// A teddy's home: its trigger and the teddy inside, beside each other under one root.
	static GameObject Bot (string name, float homeSize, float teddySpeed)
	{
		GameObject bot = new GameObject (name);
		GameObject home = Make ("TeddyHome", Vector3.zero, bot.transform);
		Add<BotHouseTriggerController> (home);
		Box (home, homeSize, true);
		GameObject teddy = Make ("Teddy", new Vector3 (4, 0, 0), bot.transform);
		Add<BotController> (teddy, b => b.speed = teddySpeed);
		Box (teddy, 1, false, true);
		return Host.Prefab (bot);
	}
}
