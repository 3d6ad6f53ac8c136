/*
 * Plays the game through the same command lines the console host reads, then checks the objects,
 * statics and printed lines that result. The engine's state is static, so the constructor wipes
 * every object, resets the statics the game keeps and reloads the menu. Console output is captured
 * so that the stubs' prints can be asserted. Helpers put active copies of the Game scene's prefabs
 * onto a named object, so that the next frame's physics step makes them overlap it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the game does, through the start's scenes and commands, each next to the tests of the
/// rules that it rests on. Each test starts from its own load of the menu.
/// </summary>
public class GameTests
{
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		// Destroy ignores kept, so objects from earlier tests are gone, DontDestroyOnLoad ones
		// too. Time.time is not reset, so tests compare times rather than read them.
		foreach (var o in Engine.objects.ToList()) Object.Destroy(o);
		Engine.quit = false;
		Time.timeScale = 1;
		PackmanManager.incrementScore = 0;
		PlayerPrefs.SetInt("BestScore", 0);
		Console.SetOut(output);
		Scenes.Register();
		Application.LoadLevel(0);
	}

	static void Run(params string[] lines)
	{
		foreach (var line in lines) Program.Run(line);
	}

	/// <summary>
	/// Find gives null when no active object has the name, and this then throws.
	/// </summary>
	static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	static Spawning Spawning => Get<Spawning>("tk2dCamera");

	static CameraMover Mover => Get<CameraMover>("tk2dCamera");

	/// <summary>
	/// One frame after the load runs Start and a first physics step, in which the spawner line
	/// meets a road panel.
	/// </summary>
	static void StartGame() => Run("press Play", "frames 1");

	/// <summary>A copy of the scene's own prefab where the named object is, shifted by (dx, dy).</summary>
	static GameObject Put(GameObject prefab, string at, float dx = 0, float dy = 0)
	{
		// The copy is active, has no parent and sits at z 0. Its box meets the named object's box
		// in the next frame's Physics, which runs only while timeScale is above 0.
		var p = GameObject.Find(at).transform.position;
		return (GameObject)Object.Instantiate(prefab, new Vector3(p.x + dx, p.y + dy, 0), Quaternion.identity);
	}

	static void HitEnemy()
	{
		Put(Spawning.enemies[0], "MalePackman");
		Run("frames 1");
	}

	static void EatPearl()
	{
		Put(Spawning.perl, "MalePackman");
		Run("frames 1");
	}

	[Fact]
	public void MenuAsksForABottomBanner_AndTheBackKeyQuits()
	{
		Run("frames 1");
		Assert.Contains("Ad: banner AUTOMATIC BOTTOM", output.ToString());
		Assert.False(Engine.quit);
		Run("key Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlayStartsTheGameWithTimeRunning_AfterAGameOver()
	{
		StartGame();
		HitEnemy();
		Run("press Home");
		// Home leaves timeScale at 0, so Play must set it back to 1.
		Assert.Equal(0, Time.timeScale);
		Run("press Play");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	/// <summary>
	/// Gives one digit per page, 1 if it is enabled: 0100 means page two shows.
	/// </summary>
	static string Pages() => string.Concat(Enumerable.Range(1, 4).Select(n => Get<Image>("Instruct" + n).enabled ? "1" : "0"));

	[Fact]
	public void HelpPagesThroughFourImages_AndMenuGoesBack()
	{
		Run("press Help");
		Assert.Equal("1000", Pages());
		Run("press Next", "press Next");
		Assert.Equal("0010", Pages());
		Run("press Back");
		Assert.Equal("0100", Pages());
		Run("press Menu");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void BackOnTheFirstPageAndNextOnTheLastChangeNothing()
	{
		Run("press Help", "press Back");
		Assert.Equal("1000", Pages());
		Run("press Next");
		Assert.Equal("0100", Pages());
		Run("press Next", "press Next", "press Next");
		Assert.Equal("0001", Pages());
		Run("press Back");
		Assert.Equal("0010", Pages());
	}

	[Fact]
	public void SoundAndMusicMuteAndUnmuteTheirSource_AndSwapTheIcon()
	{
		foreach (var (button, source) in new[] { ("Sound", "BGSoundManager"), ("Music", "SoundManagerScene1") })
		{
			// Music exists only in the Game scene, so it is tested after Sound, which is on the
			// menu.
			if (button == "Music") StartGame();
			Run("press " + button);
			Assert.True(Get<AudioSource>(source).mute);
			Assert.Equal("mute", Get<Image>(button).sprite.name);
			Run("press " + button);
			Assert.False(Get<AudioSource>(source).mute);
			Assert.Equal("notMute", Get<Image>(button).sprite.name);
		}
	}

	[Fact]
	public void TheCameraScrolls_AndARoadPanelAtTheScrollerMovesUpPastTheOthers()
	{
		StartGame();
		// With StartGame's frame, 30 frames should carry the camera to y 3 at speed 0.1, checked
		// to 3 places because float sums drift. The panel first at y 0 is expected at 22, above
		// the others.
		Run("frames 29");
		Assert.Equal(3f, Mover.transform.position.y, 3);
		Assert.Equal(new[] { 22f, 8f, 16f }, Engine.objects.Where(o => o.tag == "Road").Select(o => o.transform.position.y));
	}

	static readonly string[] Things = { "ERed", "EBlue", "EOrange", "Perl" };

	/// <summary>In each lane one enemy or pearl, and dots on its other two slots and in the dot row.</summary>
	static void AssertEachLaneFilledOnce()
	{
		foreach (var x in new[] { -1.8f, -0.6f, 0.6f, 1.8f })
		{
			// Lane objects are picked by exact x, so each thing and each dot must sit at a lane
			// centre.
			var lane = Engine.objects.Where(o => o.activeInHierarchy && o.transform.position.x == x).ToList();
			var thing = Assert.Single(lane, o => Things.Contains(o.tag));
			var dots = lane.Where(o => o.tag == "Dot").Select(o => o.transform.position.y).ToList();
			Assert.Equal(3, dots.Count);
			Assert.DoesNotContain(thing.transform.position.y, dots);
		}
	}

	[Fact]
	public void APanelAtTheSpawnerFillsEachLane_AndSpawningIsSwitchedOnAfterTwoSeconds()
	{
		StartGame();
		AssertEachLaneFilledOnce();
		Assert.False(Spawning.enabled);
		// With the camera stopped, the spawner line meets no new panel, so only time can switch
		// Spawning on. At 1/60 s a frame it is still off after 111 frames, about 1.85 s, and on
		// after 126 frames, 2.1 s.
		Mover.enabled = false;
		Run("frames 110");
		Assert.False(Spawning.enabled);
		Run("frames 15");
		Assert.True(Spawning.enabled);
	}

	[Fact]
	public void EachLaneGetsExactlyOneEnemyOrPearl_WhicheverIsDrawn()
	{
		StartGame();
		for (int round = 0; round < 30; round++)
		{
			foreach (var o in Engine.objects.Where(o => Things.Contains(o.tag) || o.tag == "Dot").ToList())
				if (o.activeSelf) Object.Destroy(o);
			// Thirty rounds cover the draws of Random.Range, which is not seeded.
			Spawning.RightSpawing();
			Spawning.LeftSpawing();
			Spawning.UpRightSpawing();
			Spawning.UpLeftSpawing();
			Get<DotsSpawner>("DotsSpawner").DotsSpawing();
			AssertEachLaneFilledOnce();
		}
	}

	[Fact]
	public void AClickOnAHalfMovesThatCharacterToItsOtherLane_AndBack()
	{
		StartGame();
		Mover.enabled = false;
		foreach (var (click, name, lanes) in new[] { ("100", "MalePackman", new[] { -1.8f, -0.6f }), ("400", "FeMalePackman", new[] { 0.6f, 1.8f }) })
			for (int i = 0; i < 3; i++)
			{
				// Screen x 100 is world x -1.4, inside LeftTap (-2.4 to 0), and 400 is 1.6, inside
				// RightTap. The 13 frames outlast the 12-frame tween, and each click flips the
				// lane: -1.8, -0.6, -1.8.
				Run($"click {click} 200", "frames 13");
				Assert.Equal(lanes[i % 2], GameObject.Find(name).transform.position.x);
			}
		Assert.Contains("Target Position: LeftTap", output.ToString());
	}

	[Fact]
	public void APearlEatenAddsOne_ADotEatenPlaysTheSoundAndVanishes()
	{
		StartGame();
		var perl = Put(Spawning.perl, "MalePackman");
		var dot = Put(Spawning.dot, "FeMalePackman");
		Run("frames 1");
		Assert.Equal("1", Get<Text>("Score").text);
		Assert.False(perl.activeInHierarchy);
		Assert.False(dot.activeInHierarchy);
		Assert.Contains("Sound: packman", output.ToString());
	}

	[Fact]
	public void AnEnemyHitEndsTheRun_WithTheScoreAndTheSavedBestScore()
	{
		StartGame();
		EatPearl();
		HitEnemy();
		// The end of a run stops time and the camera and shows ScorePanel, which Find now sees.
		Assert.Equal(0, Time.timeScale);
		Assert.False(Mover.enabled);
		Assert.NotNull(GameObject.Find("ScorePanel"));
		Assert.Equal("1", Get<Text>("TextScore").text);
		Assert.Equal("1", Get<Text>("BestScore").text);
		Assert.Equal(1, PlayerPrefs.GetInt("BestScore"));
		Assert.Contains("Ad: show", output.ToString());
		Assert.Contains("Sound: deadPackman", output.ToString());
	}

	[Fact]
	public void ABestScoreThatIsNotBeatenStays()
	{
		PlayerPrefs.SetInt("BestScore", 5);
		StartGame();
		EatPearl();
		HitEnemy();
		Assert.Equal("1", Get<Text>("TextScore").text);
		Assert.Equal("5", Get<Text>("BestScore").text);
		Assert.Equal(5, PlayerPrefs.GetInt("BestScore"));
	}

	[Fact]
	public void APearlBehindTheCharactersEndsTheRun_AndEnemiesThereVanish()
	{
		StartGame();
		// Offsets of 0.6 and -1.8 put them in two lanes of the EnemyHit line, which spans the
		// road.
		Put(Spawning.perl, "EnemyHit", 0.6f);
		var enemy = Put(Spawning.enemies[1], "EnemyHit", -1.8f);
		Run("frames 1");
		Assert.Equal(0, Time.timeScale);
		Assert.False(Mover.enabled);
		Assert.NotNull(GameObject.Find("ScorePanel"));
		Assert.False(enemy.activeInHierarchy);
		Assert.Contains("Ad: show", output.ToString());
	}

	[Fact]
	public void DestroyerRemovesEnemiesAndDots_DotDestroyerDotsOnly_PearlsStay()
	{
		StartGame();
		Mover.enabled = false;
		var lines = new[] { ("Destroyer", -0.1f), ("DotDestroyer", 0.1f) };
		// Each line gets an enemy, a dot and a pearl at x -1.2, 0 and 1.2. The row is shifted 0.1
		// down at Destroyer, to centre -4.7, and up at DotDestroyer, to -4.1, so neither row
		// reaches the other line. The camera is stopped so that Update moves no line before
		// Physics.
		var put = lines.Select(l => new[] { Spawning.enemies[2], Spawning.dot, Spawning.perl }.Select((p, i) => Put(p, l.Item1, 1.2f * i - 1.2f, l.Item2)).ToArray()).ToArray();
		Run("frames 1");
		Assert.Equal(new[] { false, false, true }, put[0].Select(o => o.activeInHierarchy));
		Assert.Equal(new[] { true, false, true }, put[1].Select(o => o.activeInHierarchy));
	}

	[Fact]
	public void TheScrollSpeedRisesWithTheScore()
	{
		StartGame();
		// The static counter is set to 25 before a pearl. The expected 0.15 is the speed the next
		// test gives a score of 26.
		PackmanManager.incrementScore = 25;
		EatPearl();
		Run("frames 1");
		Assert.Equal(0.15f, Mover.speed);
	}

	[Fact]
	public void EachThresholdIsPassedOnlyAboveItsScore()
	{
		StartGame();
		// The scores sit on either side of each threshold: 25, 50, 70, 90, 110 and 150. A score
		// equal to a threshold keeps the lower speed. Only the Score label is written, so the
		// speed must follow its text.
		var steps = new[] { ("25", 0.1f), ("26", 0.15f), ("50", 0.15f), ("51", 0.2f), ("70", 0.2f), ("71", 0.25f),
			("90", 0.25f), ("91", 0.3f), ("110", 0.3f), ("111", 0.4f), ("150", 0.4f), ("151", 0.5f) };
		foreach (var (score, speed) in steps)
		{
			Get<Text>("Score").text = score;
			Run("frames 1");
			Assert.Equal(speed, Mover.speed);
		}
	}

	[Fact]
	public void PauseStopsTimeAndTheCamera_AndPressedAgainResumes()
	{
		StartGame();
		Run("press Pause");
		float y = Mover.transform.position.y, time = Time.time;
		Run("frames 5");
		Assert.Equal(0, Time.timeScale);
		// Frame adds timeScale / 60 to Time.time only while timeScale is above 0.
		Assert.Equal(time, Time.time);
		Assert.Equal(y, Mover.transform.position.y);
		Assert.Equal("continue", Get<Image>("Pause").sprite.name);
		Run("press Pause", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Mover.transform.position.y > y);
		Assert.Equal("pause", Get<Image>("Pause").sprite.name);
	}

	[Fact]
	public void TryAgainRestartsAtZero_HomeGoesToTheMenuWithOneBackgroundSound()
	{
		StartGame();
		EatPearl();
		HitEnemy();
		Run("press TryAgain");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("ScorePanel"));
		EatPearl();
		Assert.Equal("1", Get<Text>("Score").text);
		HitEnemy();
		var kept = GameObject.Find("BGSoundManager");
		Run("press Home");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0, PackmanManager.incrementScore);
		var sound = Assert.Single(Engine.objects, o => o.name == "BGSoundManager");
		// One BGSoundManager remains after Home, and it is not the one kept from the game.
		Assert.NotSame(kept, sound);
	}

	[Fact]
	public void TwitterAndFacebookShareTheScoreLineWithAScreenSizedPicture()
	{
		StartGame();
		HitEnemy();
		Run("press Twitter", "press Facebook");
		Assert.Contains("Share: Share | Checkout my score in this awesome owesome game #dadoo https://game.example/share | 480x800 | twi", output.ToString());
		Assert.Contains("Share: Share | Checkout my score in this awesome game #dadoo https://game.example/share | 480x800 | facebook.katana", output.ToString());
		// No ReadPixels error means the screen was read while EndOfFrame had drawn set, which
		// press provides after the click.
		Assert.DoesNotContain("ReadPixels", output.ToString());
	}

	[Fact]
	public void EscapeQuitsTheGame()
	{
		StartGame();
		Run("key Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void TheBackgroundSoundObjectSurvivesSceneLoads()
	{
		var sound = GameObject.Find("BGSoundManager");
		Run("press Play");
		Assert.Same(sound, GameObject.Find("BGSoundManager"));
	}

	[Fact]
	public void ATouchShowsTheNameOfTheColliderUnderIt()
	{
		StartGame();
		// Screen (400, 600) is 1.6 right of the camera and 2 above it. That is inside RightTap's
		// box (x 0 to 2.4), which is nearest the camera at z -1.
		Run("touch 400 600");
		Assert.Equal("RightTap", Get<Text>("TouchTest").text);
	}
}
