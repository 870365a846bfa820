/*
 * Drives the game end to end through Program.Command strings ("click", "frames", "press",
 * "release", "stick", "call", "platform"). It then checks scene objects, the names recorded in
 * GUI.drawn, PlayerPrefs and the captured console output. Every test first calls Start, directly
 * or through Level, which resets the static state that tests would otherwise share: the
 * PlayerPrefs file, time scale, platform, held keys, pause flag and quit flag. Start also points
 * the console at a fresh writer, so log lines such as "sound: …" and "ad: …" can be asserted.
 * Since all of this state is static, the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game's tasks, run through the example's own scenes and commands.</summary>
public class GameTests
{
	/// <summary>
	/// Replaced on each Start, so it only holds what was logged since the latest Start.
	/// </summary>
	StringWriter output;
	/// <summary>
	/// A separate temporary file per test instance, so progress saved by one test is never read by
	/// another; the new file is empty, which PlayerPrefs reads as no keys.
	/// </summary>
	string prefs = Path.GetTempFileName();

	/// <summary>Starts the program as a fresh run would, with PlayerPrefs of this test's own.</summary>
	void Start()
	{
		// Setting the path drops the cached dictionary, so the next read reloads from this test's
		// file.
		PlayerPrefs.path = prefs;
		// A paused test leaves timeScale at 0, a quit leaves Engine.quit true and Android stays
		// selected, so each of these must be reset before the program starts.
		Time.timeScale = 1;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Input.held.Clear();
		GameOverGUI.pause = false;
		Engine.quit = false;
		output = new StringWriter();
		// Debug.Log writes through Console.WriteLine, so every log line lands in output.
		Console.SetOut(output);
		// Runs last so the first scene already sees the reset state.
		Program.Start();
	}

	static void Run(params string[] commands)
	{
		// Commands run one after another, synchronously, in the given order.
		foreach (string c in commands) Program.Command(c);
	}

	/// <summary>scene1 set up as level n, chosen in the NGUI level select.</summary>
	void Level(int n)
	{
		Start();
		// Goes through the NGUI menu: one frame to load the level select, the level's button, then
		// one frame so scene1 is set up for that level.
		Run("call MainMenu.loadLevels", "frames 1", "call LoadLevel.loadLevel" + n, "frames 1");
	}

	static bool Drawn(string name) { return GUI.drawn.Exists(d => d.name == name); }
	static GameObject Find(string name) { return GameObject.Find(name); }
	static Vector3 Pos(string name) { return Find(name).transform.position; }
	static TouchController Ctrl() { return Find("TouchController").GetComponent<TouchController>(); }

	/// <summary>
	/// A toggle: a second call turns the engine off again; the frame after the release lets the
	/// press register as exactly one toggle.
	/// </summary>
	void EngineOn() { Run("press Fire2", "frames 1", "release Fire2", "frames 1"); }

	/// <summary>Engine on, Fire1 held until the craft sits on the pad below the start.</summary>
	void Land()
	{
		EngineOn();
		// Fire1 lowers the craft, so 40 held frames bring it down onto the pad.
		Run("press Fire1", "frames 40", "release Fire1");
	}

	/// <summary>
	/// Tolerance of ±0.05 around the expected value.
	/// </summary>
	static void Near(float expected, float actual) { Assert.InRange(actual, expected - 0.05f, expected + 0.05f); }

	[Fact]
	public void TitlePlayOpensLevelSelect()
	{
		Start();
		Run("click PlayStyle");
		Assert.Equal("menu", Engine.scene);
	}

	[Fact]
	public void MainMenuButtonsAndAds()
	{
		Start();
		Assert.True(Advertisement.isInitialized && HZVideoAd.isAvailable("default") && HZInterstitialAd.isAvailable("default"));
		AudioSource music = Find("MainMenu1").audio;
		Assert.True(music.isPlaying);
		Run("click soundT");
		// The sound button switches both the menu music and the global flag that later scenes
		// read.
		Assert.False(music.isPlaying || MenuGUI.soundGameGlobal);
		Run("click soundT");
		Assert.True(music.isPlaying && MenuGUI.soundGameGlobal);
		Run("click instructionT");
		Assert.True(Drawn("instructionPT"));
		Run("click backT", "frames 1");
		Assert.False(Drawn("instructionPT"));
		Run("click moreGamesT");
		Assert.Contains("open https://play.google.com/store/search?q=examplegamestudio", output.ToString());
		// Escape is ignored on the Linux player; the key stays held, so switching to Android makes
		// the next frame quit.
		Run("press Escape", "frames 1");
		Assert.False(Engine.quit);
		Run("platform Android", "frames 1");
		Assert.True(Engine.quit);
		// Restarts because the previous step left Engine.quit set.
		Start();
		Run("click startT");
		Assert.Equal("menu", Engine.scene);
	}

	[Fact]
	public void NguiMainMenuButtons()
	{
		Start();
		AudioSource music = Find("MainMenu1").audio;
		Run("call MainMenu.sound");
		Assert.False(music.isPlaying || MenuGUI.soundGameGlobal);
		Run("call MainMenu.sound");
		Assert.True(music.isPlaying && MenuGUI.soundGameGlobal);
		Run("call MainMenu.moreGames");
		Assert.Contains("open https://play.google.com/store/search?q=examplegamestudio", output.ToString());
		Run("call MainMenu.loadLevels", "frames 1");
		Assert.Equal("menu", Engine.scene);
	}

	[Fact]
	public void LevelSelectOpensUnlockedLevels()
	{
		PlayerPrefs.path = prefs;
		// Stored before Start so the level select reads it at load; Start sets the same path
		// again, which reloads it from the file.
		PlayerPrefs.SetInt("Level 2", 2);
		Start();
		Run("click PlayStyle", "frames 1");
		// The numbered buttons are offset by one: PlayStyle1 opens level 2, so it becomes playable
		// once "Level 2" holds 2, while button 2 stays locked.
		Assert.True(Drawn("PlayStyle1") && Drawn("lockText2"));
		Assert.False(Drawn("lockText1") || Drawn("PlayStyle2"));
		Run("click PlayStyle1", "frames 1");
		Assert.Equal("scene1", Engine.scene);
		Assert.Equal(Pos("landingpoint2"), Pos("heli2"));
		Start();
		Run("click PlayStyle", "frames 1", "platform Android", "press Escape", "frames 1");
		Assert.Equal("MainMenu1", Engine.scene);
	}

	[Fact]
	public void LockedLevelShowsLockAndTakesNoClick()
	{
		Start();
		Run("click PlayStyle", "frames 1");
		Assert.True(Drawn("lockText1"));
		Rect button = Find("LevelGUI").GetComponent<LevelGUI>().PlayR1;
		// GUI.click is in screen pixels; the 1.5 factor moves a point just inside PlayR1 onto the
		// screen and assumes the level GUI draws through a 1.5 scale.
		GUI.click = new Vector2((button.x + 1) * 1.5f, (button.y + 1) * 1.5f);
		// The locked button is drawn as a lock, not a Button, so nothing consumes the click and
		// the scene stays the same.
		Run("frames 2");
		Assert.Equal("menu", Engine.scene);
		Assert.False(Drawn("PlayStyle1"));
	}

	[Fact]
	public void NguiLevelSelectFollowsProgressAndSetsUpLevel()
	{
		PlayerPrefs.path = prefs;
		PlayerPrefs.SetInt("Level 2", 2);
		PlayerPrefs.SetInt("Level 3", 3);
		Start();
		Run("call MainMenu.loadLevels", "frames 1");
		LoadLevel select = Find("LevelGUI").GetComponent<LoadLevel>();
		// With keys 2 and 3 stored, levels 2 and 3 show their unlocked sprites, and levels 4
		// through 12 show their locked ones.
		Assert.True(select.spriteU2.enabled && !select.spriteL2.enabled && select.spriteU3.enabled && !select.spriteL3.enabled);
		Assert.True(select.spriteL4.enabled && !select.spriteU4.enabled && select.spriteL12.enabled && !select.spriteU12.enabled);
		Run("call LoadLevel.loadLevel3", "frames 1");
		Assert.Equal(Pos("landingpoint3"), Pos("heli3"));
		// Level 3 starts the player at playerPoint5 rather than at the default playerPoint.
		Assert.Equal(Pos("playerPoint5"), Pos("player"));
		Assert.Equal(3, sceneManager.sceneNumber);
	}

	[Fact]
	public void SceneManagerSetsUpLevel()
	{
		Level(4);
		Assert.Equal(Pos("playerPoint"), Pos("player"));
		Assert.Equal(Pos("landingpoint4"), Pos("heli4"));
		Assert.NotNull(Find("arrow"));
		// "call" logs a method's result as "name = value", which lets the setScene and getScene
		// round trip be read back from output.
		Run("call sceneManager.setScene 7", "call sceneManager.getScene");
		Assert.Contains("sceneManager.getScene = 7", output.ToString());
	}

	[Fact]
	public void Levels11And12PlaceSeveralPadsAndHideArrow()
	{
		Level(11);
		// GameObject converts to bool, so these lines assert which pads exist and that the arrow
		// is absent.
		Assert.True(Find("heli1") && Find("heli8") && !Find("arrow"));
		Assert.Equal(11, sceneManager.sceneNumber);
		Level(12);
		Assert.True(Find("heli4") && Find("heli9") && Find("heli3") && !Find("arrow"));
		Assert.Equal(Pos("playerPoint2"), Pos("player"));
	}

	[Fact]
	public void EngineTogglesRotorSoundAndImage()
	{
		Level(1);
		TouchZone zone = Ctrl().GetZone(2);
		Transform rotor = Find("rotor").transform;
		EngineOn();
		Run("call forwardnBackward.getEngStart");
		Assert.Contains("getEngStart = True", output.ToString());
		Assert.True(Find("player").audio.isPlaying);
		Assert.Equal("pressedOn", zone.pressedImg.name);
		float y = rotor.eulerAngles.y;
		Run("frames 4");
		// The test expects 20 degrees of rotor turn per frame: 4 frames add 80, taken modulo 360
		// because eulerAngles wraps.
		Near((y + 80) % 360, rotor.eulerAngles.y);
		EngineOn();
		Assert.False(Find("player").audio.isPlaying);
		Assert.Equal("pressedOff", zone.pressedImg.name);
		y = rotor.eulerAngles.y;
		Run("frames 4");
		Near(y, rotor.eulerAngles.y);
	}

	[Fact]
	public void ClimbAndDescendWithEngineOn()
	{
		Level(1);
		Run("press Fire3", "frames 4", "release Fire3");
		// With the engine off, Fire3 leaves the height at 20.
		Near(20, Pos("player").y);
		EngineOn();
		Run("press Fire3", "frames 10", "release Fire3");
		// With the engine on, 10 frames of Fire3 add 5 (0.5 a frame), and 4 frames of Fire1 then
		// take away 2.
		Near(25, Pos("player").y);
		Run("press Fire1", "frames 4", "release Fire1");
		Near(23, Pos("player").y);
	}

	[Fact]
	public void StickFliesTheCraft()
	{
		Level(1);
		Vector3 start = Pos("player");
		Run("stick 0 1", "frames 10");
		// With the engine off, the stick does not move the craft.
		Assert.Equal(start, Pos("player"));
		EngineOn();
		Run("frames 20");
		Transform player = Find("player").transform;
		Assert.True(player.position.z > 0.1f);
		// Negative angles read back as 360 minus the angle: 20 frames of forward stick give a
		// pitch of −3.2.
		Near(360 - 3.2f, player.eulerAngles.x);
		Run("stick 1 0", "frames 10");
		Near(360 - 1, player.eulerAngles.z);
		Assert.InRange(player.eulerAngles.y, 0.1f, 1);
		Run("stick 0 0", "frames 1");
		// One frame with the stick centred relaxes the roll from −1 to −0.98.
		Near(360 - 0.98f, player.eulerAngles.z);
	}

	[Fact]
	public void RollAndPitchAreClamped()
	{
		Level(2);
		EngineOn();
		Run("stick 1 1", "frames 400");
		Transform player = Find("player").transform;
		// After 400 frames at full stick, pitch holds at −15 and roll at −25.
		Near(360 - 15, player.eulerAngles.x);
		Near(360 - 25, player.eulerAngles.z);
	}

	void Pause() { Run("press Pause", "frames 1", "release Pause"); }

	[Fact]
	public void PauseStopsTheGameUntilResumeOrQuit()
	{
		Level(1);
		EngineOn();
		Pause();
		Assert.Contains("ad: video shown", output.ToString());
		Assert.Equal(0, Time.timeScale);
		// Pausing stops time, silences the engine and removes the touch controls.
		Assert.False(Find("player").audio.isPlaying || Find("TouchController"));
		Assert.True(Drawn("pauseT") && Drawn("resumeT") && Drawn("quitT"));
		Run("click quitT");
		Assert.True(Drawn("quitPT") && Drawn("yesT"));
		Run("click noT", "frames 1");
		Assert.False(Drawn("quitPT"));
		Run("click resumeT", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find("player").audio.isPlaying && Find("TouchController"));
		// Turns the engine off before the second pause, so resuming must not restart its sound.
		EngineOn();
		Pause();
		Run("click resumeT", "frames 1");
		Assert.False(Find("player").audio.isPlaying);
		Pause();
		Run("click quitT", "click yesT");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void VideoAdShowsOnceHoweverOftenPaused()
	{
		Level(1);
		Pause();
		Run("click resumeT", "frames 1");
		Pause();
		// Splitting on the marker gives a length of 2 only when it occurs exactly once.
		Assert.Equal(2, output.ToString().Split("ad: video shown").Length);
	}

	[Fact]
	public void CrashEndsTheGame()
	{
		Level(1);
		EngineOn();
		Run("stick 0 1");
		// Forward stick pitches the craft into the ground; the loop stops at game over or after
		// 200 frames.
		for (int i = 0; i < 200 && !GameOverGUI.gameOverCheck; i++) Run("frames 1");
		Assert.True(GameOverGUI.gameOverCheck);
		Assert.Contains("sound: player plays clip", output.ToString());
		Assert.NotNull(Find("explosion(Clone)"));
		Vector3 at = Pos("player");
		Run("press Fire1", "frames 5", "release Fire1");
		// After the crash, input no longer moves the craft.
		Assert.Equal(at, Pos("player"));
		Run("frames 240");
		Assert.NotNull(Find("player"));
		Assert.False(Drawn("gameOverT"));
		Run("frames 10");
		// The wreck stays for at least 240 frames and is gone by 250, and then the game-over GUI
		// and the interstitial ad appear.
		Assert.Null(Find("player"));
		Assert.True(Drawn("gameOverT") && Drawn("restartT"));
		Assert.Contains("ad: interstitial shown", output.ToString());
		Run("click mainMenuT");
		Assert.Equal("MainMenu1", Engine.scene);
	}

	[Fact]
	public void LandingCompletesLevelAndUnlocksNext()
	{
		Level(1);
		Land();
		Assert.True(GameOverGUI.levelComplete);
		Assert.Null(Find("heli1"));
		// Completing level 1 removes its pad and stores 2 under "Level 2".
		Assert.Equal(2, PlayerPrefs.GetInt("Level 2"));
		Run("frames 250");
		Assert.True(Drawn("complete") && Drawn("nextT") && Drawn("mainMenuT"));
		Run("click nextT");
		Assert.Equal("menu", Engine.scene);
		// A fresh Start reloads from the same file, so the unlock outlasts the run.
		Start();
		Run("click PlayStyle", "frames 1");
		Assert.True(Drawn("PlayStyle1"));
	}

	[Fact]
	public void Level12WritesOnlyItsOwnKey()
	{
		Level(12);
		// One unit above the pad is close enough for a single frame to count as a landing.
		Find("player").transform.position = Pos("heli4") + Vector3.up;
		Run("frames 1");
		Assert.Equal(12, PlayerPrefs.GetInt("Level 12"));
		for (int n = 2; n <= 11; n++) Assert.Equal(0, PlayerPrefs.GetInt("Level " + n));
	}

	[Fact]
	public void CountdownStopsWhilePaused()
	{
		Level(1);
		Land();
		// Only unpaused frames count: 100 before the pause plus 140 after it (240) are not enough,
		// while 20 more (260) reach the complete screen.
		Run("frames 100");
		Pause();
		Run("frames 300");
		Assert.False(Drawn("complete"));
		Run("click resumeT", "frames 140");
		Assert.False(Drawn("complete"));
		Run("frames 20");
		Assert.True(Drawn("complete"));
	}

	[Fact]
	public void SoundOffKeepsEngineSilent()
	{
		Start();
		// Sound switched off in the main menu stays off in the level through the global flag.
		Run("click soundT", "call MainMenu.loadLevels", "frames 1", "call LoadLevel.loadLevel1", "frames 1");
		EngineOn();
		Assert.False(Find("player").audio.isPlaying);
	}

	[Fact]
	public void ArrowTurnsTowardPad()
	{
		Level(3);
		Run("frames 30");
		Transform arrow = Find("arrow").transform;
		Vector3 to = Pos("heli3") - arrow.position;
		// A dot product near 1 between the forward vector and the unit direction means the arrow
		// points at the pad.
		Assert.InRange(System.Numerics.Vector3.Dot(arrow.forward, System.Numerics.Vector3.Normalize(to)), 0.99f, 1.01f);
	}

	[Fact]
	public void CamerasFollowCircleAndFit()
	{
		Start();
		Transform menuCam = Find("Main Camera").transform;
		Vector3 before = menuCam.position;
		Run("frames 10");
		Assert.NotEqual(before, menuCam.position);
		Vector3 toHeli = Pos("heli") - menuCam.position;
		Assert.InRange(System.Numerics.Vector3.Dot(menuCam.forward, System.Numerics.Vector3.Normalize(toHeli)), 0.99f, 1.01f);

		Level(1);
		EngineOn();
		Run("press Fire3", "frames 20", "release Fire3", "frames 300");
		Transform player = Find("player").transform;
		// The main camera sits at player-local (0, 0.5, −6), and the follow camera sits at the
		// world offset (0, 5, −10).
		Assert.InRange(Vector3.Distance(player.TransformPoint(0, 0.5f, -6), Pos("Main Camera")), 0, 0.1f);
		Assert.InRange(Vector3.Distance(player.position + new Vector3(0, 5, -10), Pos("followCamera")), 0, 0.1f);
		Camera viewport = Find("viewportCamera").GetComponent<Camera>();
		Vector3 tl = Camera.main.WorldToScreenPoint(Pos("topLeft")), br = Camera.main.WorldToScreenPoint(Pos("bottomRight"));
		// The viewport rect is expected to span the topLeft and bottomRight markers projected
		// through the main camera: x is tl.x / width, height is (tl.y − br.y) / height, and
		// orthographicSize equals that height.
		Near(tl.x / Screen.width, viewport.rect.x);
		Near((tl.y - br.y) / Screen.height, viewport.rect.height);
		Near(viewport.rect.height, viewport.orthographicSize);
	}

	[Fact]
	public void MenuRotorTurnsAndCollisionsAreLogged()
	{
		Start();
		Transform rotor = Find("rotor").transform;
		float y = rotor.eulerAngles.y;
		Run("frames 2");
		Near(y + 40, rotor.eulerAngles.y);
		Level(1);
		Find("player").transform.position = Pos("obstacle");
		Run("frames 1");
		// Putting the player on the obstacle logs the tag of what it hit.
		Assert.Contains("Untagged", output.ToString());
	}

	[Fact]
	public void ImageEffectsSetTheirMaterials()
	{
		Start();
		// Blit records the material on the current camera, so its properties show what each effect
		// set.
		Assert.Equal("textureRamp", Camera.main.imageEffect.properties["_RampTex"].ToString());
		Level(1);
		// The threshold is stored squared: 0.2 × 0.2 = 0.04.
		Assert.Equal(0.2f * 0.2f, Camera.main.imageEffect.properties["_Treshold"]);
	}

	[Fact]
	public void AndroidEscapeLeavesPlay()
	{
		Level(1);
		// As in the menu, Escape only takes effect once the platform is Android.
		Run("press Escape", "frames 1");
		Assert.Equal("scene1", Engine.scene);
		Run("platform Android", "frames 1");
		Assert.Equal("menu", Engine.scene);
	}

	[Fact]
	public void TouchDemoReadsControls()
	{
		Level(1);
		TouchZone aim = Ctrl().GetZone(3);
		aim.Press(new Vector2(10, 10));
		Run("stick 0.5 0.5", "press Fire1", "press Fire3", "press Fire2", "frames 2");
		aim.Release();
		Run("frames 1");
		aim.Press(new Vector2(10, 10));
		aim.Release();
		Run("release Fire3", "frames 1", "press Fire3", "release Fire3", "frames 1", "stick 0 0", "press Pause", "frames 1");
		// Only checks that this mix of zone taps, stick moves and button presses and releases
		// leaves play in scene1.
		Assert.Equal("scene1", Engine.scene);
	}
}
