// The host's part of the engine: the three scenes in build order, built in code as the editor's
// scene files would build them (objects, tags, boxes, public fields, prefabs kept inactive) and
// each button given its script method. Art and sound are blank placeholders: a name alone.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each scene is an Action that builds its objects. Application.LoadLevel destroys the objects that
/// are not kept, runs the builder at that index, then awakes whatever is active, so no script runs
/// while a builder is running.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Clearing first lets this be called again, as each test does, without listing the scenes
	/// twice. The order fixes the indexes that LoadLevel(int) and loadedLevel use: MainMenu 0, Game
	/// 1, Help 2.
	/// </summary>
	public static void Register()
	{
		Engine.scenes.Clear();
		Engine.scenes.Add(("MainMenu", MainMenu));
		Engine.scenes.Add(("Game", Game));
		Engine.scenes.Add(("Help", Help));
	}

	/// <summary>An object at (x, y) in its parent's space.</summary>
	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged")
	{
		var o = new GameObject(name) { tag = tag };
		// The parent is set before localPosition, so (x, y) is relative to it. A child at (0, 9.5)
		// of a camera at (0, 3) sits at world (0, 12.5) and moves with the camera.
		o.transform.parent = parent?.transform;
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}

	/// <summary>
	/// Sizes are full widths and heights centred on the object, so two boxes overlap when their
	/// centres are closer than half the sum of their sizes on both axes. Returns the object so
	/// calls chain.
	/// </summary>
	static GameObject Box(GameObject o, float width, float height, bool isTrigger = false)
	{
		var box = o.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = isTrigger;
		return o;
	}

	/// <summary>
	/// The command press NAME calls this action on the first active object of that name, so a
	/// button under an inactive parent cannot be pressed.
	/// </summary>
	static GameObject Click(GameObject o, Action click)
	{
		o.AddComponent<Button>().click = click;
		return o;
	}

	static Sprite Art(string name) => new Sprite { name = name };

	static Image Icon(GameObject o, Sprite sprite)
	{
		var image = o.AddComponent<Image>();
		image.sprite = sprite;
		return image;
	}

	static Text Label(GameObject o, string text)
	{
		var label = o.AddComponent<Text>();
		label.text = text;
		return label;
	}

	static void MainMenu()
	{
		var play = Make("Play").AddComponent<Play>();
		Click(play.gameObject, () => play.PressPlay(1));
		// The Help button is bound, as a method group, to the ButtonManager made on this same
		// line.
		Click(Make("Help"), Make("ButtonManager").AddComponent<ButtonManager>().loadInstruction);
		var music = Make("BGSoundManager");
		// The music's AudioSource sits on the DontDestroy object, which the tests see survive a
		// load. SoundManager is rebuilt with each menu and is pointed at that source.
		music.AddComponent<DontDestroy>();
		var sound = Make("SoundManager").AddComponent<SoundManager>();
		sound.source = music.AddComponent<AudioSource>();
		sound.source.clip = new AudioClip { name = "music" };
		sound.Mute = Art("mute");
		sound.NotMute = Art("notMute");
		sound.image = Icon(Click(Make("Sound"), sound.CheckSound), sound.NotMute);
		Make("StartAppManager").AddComponent<StartAppManager>();
		Make("StartAppBackPlugin").AddComponent<StartAppBackPlugin>();
	}

	static void Help()
	{
		var help = Make("Instructions").AddComponent<Instructions>();
		var pages = Enumerable.Range(1, 4).Select(n => Icon(Make("Instruct" + n, parent: help.gameObject), Art("instruct" + n))).ToArray();
		(help.instruct1, help.instruct2, help.instruct3, help.instruct4) = (pages[0], pages[1], pages[2], pages[3]);
		// Only the first page is enabled at the start; Next and Back change which one is enabled.
		pages[1].enabled = pages[2].enabled = pages[3].enabled = false;
		Click(Make("Next"), help.Next);
		Click(Make("Back"), help.Back);
		Click(Make("Menu"), help.LoadMainMenu);
		Make("ExitGame").AddComponent<ExitGame>();
	}

	static void Game()
	{
		// Three panels 8 high, at y 0, 8 and 16 and each 4.8 wide, cover the road from -4 to 20.
		for (int i = 0; i < 3; i++)
			Box(Make("Road", 0, 8 * i, tag: "Road"), 4.8f, 8);
		GameObject Prefab(string tag, float size)
		{
			// Prefabs are named after their tag and kept inactive, so Live, Find and Physics skip
			// them. Instantiate gives active copies.
			var prefab = Box(Make(tag, tag: tag), size, size);
			prefab.SetActive(false);
			return prefab;
		}
		var enemies = new[] { Prefab("ERed", 0.6f), Prefab("EBlue", 0.6f), Prefab("EOrange", 0.6f) };
		var perl = Prefab("Perl", 0.6f);
		var dot = Prefab("Dot", 0.3f);

		var cam = Make("tk2dCamera");
		cam.AddComponent<Camera>();
		var mover = cam.AddComponent<CameraMover>();
		mover.speed = 0.1f;
		var spawning = cam.AddComponent<Spawning>();
		spawning.enabled = false;
		// There are three slots per lane, at y 5, 6.5 and 8, as children of the camera. The x
		// values -1.8, -0.6, 0.6 and 1.8 are the centres of four 1.2-wide lanes across the 4.8
		// road.
		Transform[] Slots(float x) => new[] { 5, 6.5f, 8 }.Select(y => Make("Slot", x, y, cam).transform).ToArray();
		spawning.leftDotsPos = Slots(-1.8f);
		spawning.upLeftDotsPos = Slots(-0.6f);
		spawning.upRightDotsPos = Slots(0.6f);
		spawning.rightDotsPos = Slots(1.8f);
		(spawning.enemies, spawning.perl, spawning.dot) = (enemies, perl, dot);
		cam.AddComponent<TimeScaleManager>().cam = cam;

		var sounds = Make("SoundManagerScene1").AddComponent<SoundManagerScene1>();
		sounds.source = sounds.gameObject.AddComponent<AudioSource>();
		sounds.packman = new AudioClip { name = "packman" };
		sounds.deadPackman = new AudioClip { name = "deadPackman" };
		var score = Label(Make("Score"), "0");
		var hideScorePanel = Make("HideScorePanel");
		var scorePanel = Make("ScorePanel");
		var gameManager = Make("GameManager");
		var scores = gameManager.AddComponent<Score>();
		scores.TextScore = Label(Make("TextScore", parent: scorePanel), "0");
		scores.BestScore = Label(Make("BestScore", parent: scorePanel), "0");
		var stage = gameManager.AddComponent<StageLevelManager>();
		(stage.scoreText, stage.mover) = (score, mover);

		void Packman(string name, float x, string tween1, float x1, string tween2, float x2)
		{
			// Each character is a 0.8 trigger box 2.5 below the camera that follows it, so each
			// overlap it begins sends OnTriggerEnter2D.
			var packman = Box(Make(name, x, -2.5f, cam), 0.8f, 0.8f, true);
			var manager = packman.AddComponent<PackmanManager>();
			(manager.soundManagerScene1, manager.score) = (sounds, score);
			var hit = packman.AddComponent<PackmanHitEnemy>();
			(hit.ScorePanel, hit.HideScorePanel, hit.soundManagerScene1) = (scorePanel, hideScorePanel, sounds);
			// Each character gets two tweens of 0.2 s of game time, which is 12 frames at 1/60 s.
			// They move it between the two lanes of its half: the male between -1.8 and -0.6, the
			// female between 0.6 and 1.8.
			foreach (var (tweenName, to) in new[] { (tween1, x1), (tween2, x2) })
			{
				var tween = packman.AddComponent<iTweenEvent>();
				(tween.tweenName, tween.position, tween.time) = (tweenName, new Vector3(to, -2.5f, 0), 0.2f);
			}
		}
		Packman("MalePackman", -0.6f, "LMalePackman", -1.8f, "RMalePackman", -0.6f);
		Packman("FeMalePackman", 1.8f, "RtoLPackman", 0.6f, "LtoRPackman", 1.8f);
		// These are two 2.4-wide trigger boxes, one per half of the road. At z -1 they are nearest
		// the camera, so Physics2D.Raycast, which takes the smallest z, picks them over boxes at z
		// 0.
		foreach (var (name, x) in new[] { ("LeftTap", -1.2f), ("RightTap", 1.2f) })
			Box(Make(name, x, 0, cam), 2.4f, 8, true).transform.localPosition.z = -1;

		var dots = Make("DotsSpawner", 0, 9.5f, cam).AddComponent<DotsSpawner>();
		dots.spawnPos = new[] { -1.8f, -0.6f, 0.6f, 1.8f }.Select(x => Make("Slot", x, 0, dots.gameObject).transform).ToArray();
		dots.dot = dot;
		// This thin trigger line sits at y 6 in camera space. At the start it overlaps only the
		// road panel at y 8, which spans 4 to 12, so the overlap begins on the first frame.
		var repeater = Box(Make("SpawnerReapeter", 0, 6, cam), 4.8f, 0.2f, true).AddComponent<SpawnerReapeter>();
		(repeater.spawningGO, repeater.dotSpawningGO) = (cam, dots.gameObject);
		// The lines below the characters are the EnemyHit trigger at -3.5 and the solid
		// DotDestroyer and Destroyer at -4.2 and -4.6. Solid prefabs meeting the solid lines send
		// OnCollisionEnter2D.
		Box(Make("EnemyHit", 0, -3.5f, cam), 4.8f, 0.2f, true).AddComponent<EnemyHit>().ScorePanel = scorePanel;
		Box(Make("DotDestroyer", 0, -4.2f, cam), 4.8f, 0.2f).AddComponent<DotDestroyer>();
		Box(Make("Destroyer", 0, -4.6f, cam), 4.8f, 0.2f).AddComponent<Destroyer>();
		Box(Make("BackgroundScroller", 0, -6, cam), 4.8f, 0.2f, true).AddComponent<BackgroundScroller>().numBGPanels = 3;

		var pause = Make("PauseManager").AddComponent<PauseManager>();
		(pause.Pause, pause.Countinue) = (Art("pause"), Art("continue"));
		pause.image = Icon(Click(Make("Pause", parent: hideScorePanel), pause.PauseGame), pause.Pause);
		var music = Make("MusicManager").AddComponent<MusicManager>();
		(music.Mute, music.NotMute, music.source) = (Art("mute"), Art("notMute"), sounds.source);
		music.image = Icon(Click(Make("Music", parent: hideScorePanel), music.CheckSound), music.NotMute);
		var buttons = Make("ButtonsManager").AddComponent<ButtonsManager>();
		Click(Make("TryAgain", parent: scorePanel), buttons.TryAgain);
		Click(Make("Home", parent: scorePanel), buttons.Home);
		var sharing = Make("SocialSharing").AddComponent<SocialSharing>();
		Click(Make("Twitter", parent: scorePanel), sharing.TwitterSharing);
		Click(Make("Facebook", parent: scorePanel), sharing.FBSharing);
		// ScorePanel, and with it its buttons and texts, stays hidden from press and Find until
		// the run ends.
		scorePanel.SetActive(false);
		Make("AnimatePakman").AddComponent<AnimatePakman>();
		Make("ExitGame").AddComponent<ExitGame>();
		var touchTest = Make("TouchTest");
		touchTest.AddComponent<TouchTest>()._text = Label(touchTest, "");
	}
}
