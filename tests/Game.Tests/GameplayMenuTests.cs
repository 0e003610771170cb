/*
 * These tests drive the gameplay world one frame at a time through Host, with every step counted
 * as 0.02 s by Fly's arithmetic. Each test builds prefabs with WorldPrefab, then Start resets the
 * run's statics through NewRun and instantiates the world as the home screen does. Tap, Fly and
 * FallToFloor feed mouse input and step frames. Assertions read static game state, PlayerPrefs
 * stock, Time.timeScale and which objects GameObject.Find sees. GameOver chains these helpers and
 * calls Host.Reset first, so one test can reach several game-over screens in turn. Every test
 * finishes by checking that Host logged no exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Gameplay: quick repair, pause, game-over buttons, shield and turbo, the player's look, the F9 screenshot.
// Each test builds the MountainGamePlayUI prefab with what its scripts look up and starts it as the home screen would.
public class GameplayMenuTests : TestScene
{
	/// <summary>
	/// Player_Anim draws through this material, and the look test reads its mainTexture after each
	/// frame to see the animation swap textures.
	/// </summary>
	readonly Material PlayerMat = new Material();
	/// <summary>
	/// These are the two animation frames; the look test expects the shown texture to alternate
	/// between them.
	/// </summary>
	readonly Texture2D[] Frames = { new Texture2D { name = "jet1" }, new Texture2D { name = "jet2" } };

	/// <summary>
	/// HomeTests points GAME_SERVER at a local listener, so it is cleared here and each test in
	/// this class starts with the variable unset.
	/// </summary>
	public GameplayMenuTests() => Environment.SetEnvironmentVariable("GAME_SERVER", null);

	// ---- the world ----

	// Resets the statics a run depends on, as the home screen does, and sets mode and level.
	static void NewRun(int mode, int level)
	{
		// Mode takes the home screen's values as HomeTests asserts them: 0 for classic, 1 for
		// level select, 2 for an accepted challenge.
		homeScreenScript.Mode = mode;
		homeScreenScript.NewRun();
		LevelSelect_Script.levelNum = level;
		// These statics outlive a destroyed world, so each one is cleared here and every run
		// starts outside revive grace and without a shield left over.
		Player_Motion.startGame = Player_Motion.afterTransition = Player_Motion.ReviveGrace = Player_Motion.remainingShield = false;
		// The shield and turbo flags are cleared too, so the power-up tests can assert that
		// protectedState3 and protectedState5 begin false.
		PowerUpControl.protectedState3 = PowerUpControl.protectedState5 = PowerUpControl.protectedBoost1 = PowerUpControl.protectedBoost2 = PowerUpControl.tbControl = false;
		QuickRepairScript.enableLife = false;
		// A zero revive count is what lets FallToFloor get the quick-repair offer instead of going
		// straight to the game-over panel.
		StoreDetails.Revived = 0;
	}

	// The Mountain world prefab (scale 0.01: local units are pixels, as under NGUI's root) and the home screen prefab.
	// look adds the player's picture layers with DisplayPlayer.
	GameObject WorldPrefab(bool look = false)
	{
		// Start instantiates this template by the same name through Resources.Load, so everything
		// added below is copied into each world, including the one a replay rebuilds.
		var w = Prefab("MountainGamePlayUI");
		// With this scale, 100 local units make one world unit; this is why the turbo test divides
		// the layer's movement by 100.
		w.transform.localScale = Vector3.one * 0.01f;
		Make(w, "Camera", typeof(Camera), typeof(AudioSource));
		var player = Make(w, "Camera/Player", typeof(BoxCollider), typeof(AudioSource), typeof(Player_Anim), typeof(AlphaHandler), typeof(Player_Motion), typeof(PowerUpControl));
		Make(w, "Camera/startLabel", typeof(UILabel)).GetComponent<UILabel>().text = "Touch to Play";
		// These panels start inactive, and GameObject.Find skips inactive objects, so the tests'
		// lookups return null until the game shows a panel.
		foreach (var n in new[] { "Camera/pausePanel", "Camera/QuickRevive", "Camera/gameover_panel", "Camera/Player/finalSmoke" }) Make(w, n).SetActive(false);
		// All five pause buttons exist, so the tests can check which of them the mode hides: the
		// challenge pair in mode 1, home and replay in mode 2.
		foreach (var b in new[] { "homeBtn", "resumeBtn", "replayBtn", "challengehomeBtn", "ChallengeresumeBtn" }) Make(w, "Camera/pausePanel/" + b);
		foreach (var b in new[] { "homeBtn", "replayBtn", "storeBtn", "leaderBoardBtn" }) Make(w, "Camera/gameover_panel/" + b);
		// These are image buttons because the tests read normalSprite to tell a use offer from a
		// buy offer.
		foreach (var b in new[] { "UseBtn", "BuyBtn" }) Make(w, "Camera/QuickRevive/QuickRepair/" + b, typeof(UIImageButton));
		// Each life has an on and an off sprite, and the shield test checks life 3 flipping from
		// on to off.
		for (int i = 1; i <= 3; i++) { Make(w, "GameObject/life" + i + "/life" + i + "on", typeof(UISprite)); Make(w, "GameObject/life" + i + "/life" + i + "off", typeof(UISprite)); }
		var anim = player.GetComponent<Player_Anim>();
		anim.mat = PlayerMat; anim._player = Frames;
		var pm = player.GetComponent<Player_Motion>();
		// Find goes through FindChild, which also reaches the inactive panels created above.
		pm.gameOverPanel = Find(w, "Camera/gameover_panel"); pm.pausePanel = Find(w, "Camera/pausePanel"); pm.QuickRevive = Find(w, "Camera/QuickRevive");
		pm.pauseBtn = Make(w, "Camera/pauseBtn"); pm.finalSmoke = Find(w, "Camera/Player/finalSmoke");
		pm.timer = Make(w, "Camera/timer", typeof(UILabel)).GetComponent<UILabel>();
		pm.playerCol = player.GetComponent<BoxCollider>(); pm._hitSource = player.GetComponent<AudioSource>();
		// With look set, handlers stays empty, and the look test checks that starting the world
		// fills it with the player's own AlphaHandler.
		if (!look) pm.handlers = player.GetComponent<AlphaHandler>();
		var puc = player.GetComponent<PowerUpControl>();
		// Each power-up button is a parent holding a Sprite child named up1 to up4; the game swaps
		// a name to a pressed sprite when that power-up can't be used.
		var ups = Enumerable.Range(1, 4).Select(i => { var s = Make(w, "Camera/powerUp" + i + "/Sprite", typeof(UISprite)); s.GetComponent<UISprite>().spriteName = "up" + i; return s.transform.parent.gameObject; }).ToArray();
		puc.powerUp1 = ups[0]; puc.powerUp2 = ups[1]; puc.powerUp3 = ups[2]; puc.powerUp4 = ups[3];
		var pause = Find(w, "Camera/pausePanel");
		pause.AddComponent<PauseCheckScript>();
		var ps = pause.AddComponent<pause_script>(); ps.player = player; ps.pausePanel = pause;
		var qr = Find(w, "Camera/QuickRevive").AddComponent<QuickRepairScript>();
		qr.GameOverPanel = pm.gameOverPanel; qr.life1 = Find(w, "GameObject/life1");
		pm.gameOverPanel.AddComponent<Gameover_script>();
		if (look) DisplayPlayerLayers(player);
		// ConnectivityTest sits on its own root object, and the home screen prefab gives the pause
		// and game-over buttons a HomePanel to return to.
		Make("API", typeof(ConnectivityTest));
		Make(Prefab("HomeScreenUI"), "Camera/HomePanel");
		return w;
	}

	static void DisplayPlayerLayers(GameObject player)
	{
		var d = player.AddComponent<DisplayPlayer>();
		// Each picture layer is a UITexture child of the player, which is where the look test
		// reads the chosen textures from.
		GameObject L(string n) => Make(player, n, typeof(UITexture));
		d.RefCurrentCharacter = L("Character"); d.RefCurrentJetColor = L("Jet"); d.RefCurrentFlag = L("Flag"); d.RefCurrentThunder = L("Thunder");
		d.RefCurrentStar = L("Star"); d.RefCurrentGoggle = L("Goggle"); d.RefCurrentHelmet = L("Helmet");
	}

	/// <summary>
	/// FindChild works on paths inside the template, including inactive children, unlike
	/// GameObject.Find.
	/// </summary>
	static GameObject Find(GameObject prefab, string path) => prefab.transform.FindChild(path).gameObject;

	// Starts the world from its prefab, as homeScreenScript/LevelSelect_Script do, and runs its first frame.
	static GameObject Start(int mode = 1, int level = 1)
	{
		NewRun(mode, level);
		// The world is loaded from the template registered by WorldPrefab, at the origin, as the
		// home screen would load it.
		var go = (GameObject)Object.Instantiate(Resources.Load("MountainGamePlayUI"), Vector3.zero, Quaternion.identity);
		// Instantiate appends "(Clone)" to the name, so it is reset here; the tests find children
		// under the name MountainGamePlayUI.
		go.name = "MountainGamePlayUI";
		// This first frame runs the scripts' start-up, after which the run waits with timeScale 0
		// until the first tap.
		Host.Step();
		return go;
	}

	/// <summary>
	/// GameObject.Find only sees active objects, so In throws on a hidden panel; the tests use
	/// GameObject.Find directly where absence is expected.
	/// </summary>
	static T In<T>(string path) where T : Component => GameObject.Find(path).GetComponent<T>();
	static Player_Motion Pm => (Player_Motion)Object.FindObjectOfType(typeof(Player_Motion));

	// A tap: the mouse is held for one frame, then released.
	static void Tap() { Host.SetMouseButton(0, true); Host.Step(); Host.SetMouseButton(0, false); }

	// Holds and releases on alternate frames, so the player keeps its height.
	static void Fly(float seconds)
	{
		// The loop runs Round(seconds / 0.02) steps; Fly(0.5f) gives 25 steps. The button is held
		// when the counter is even, so the steps go released, held, released, and so on.
		for (int i = (int)Math.Round(seconds / 0.02f); i > 0; i--) { Host.SetMouseButton(0, i % 2 == 0); Host.Step(); }
		// The button is released at the end, so later steps don't count as a hold.
		Host.SetMouseButton(0, false);
	}

	// Lets the player sink to the floor: the quick-repair offer opens (the run's one revive is unused).
	static void FallToFloor()
	{
		// The loop waits at most 400 steps, which is 8 s, for the offer to appear; it stops early
		// once the offer is active.
		for (int i = 0; i < 400 && !GameObject.Find("QuickRevive"); i++) Host.Step();
		Host.Step();	// the panel's Start
	}

	// ---- quick repair ----

	[Theory, InlineData(0), InlineData(2)]
	public void QuickRepairUseSpendsOneAndResumesWithOneLife(int mode)
	{
		WorldPrefab();
		Start(mode);
		// Two repairs are in stock, so the use button is offered and one is left after use.
		PlayerPrefs.SetInt("QR", 2);
		Tap();
		FallToFloor();
		// The offer freezes the run while it is shown.
		Assert.Equal(0f, Time.timeScale);
		var qr = In<QuickRepairScript>("QuickRevive");
		Assert.Equal("use_button_on", In<UIImageButton>("QuickRevive/QuickRepair/UseBtn").normalSprite);
		qr.Use();
		Host.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("QR"));
		Assert.Null(GameObject.Find("QuickRevive"));
		// Using a repair brings the run back with exactly one life, shown by life1's on sprite.
		Assert.Equal(1, Player_Motion.classicLife);
		Assert.True(In<UISprite>("life1/life1on").enabled);
		Assert.Equal("Touch to Play", In<UILabel>("startLabel").text);
		Tap();
		Assert.Equal(1f, Time.timeScale);
		Fly(1f);
		// Which timer counts depends on the mode, so the sum covers mode 0 and mode 2 alike: about
		// one second of flight.
		Assert.True(Player_Motion.timeClassic + Player_Motion.timeChallenge > 0.9f);
		// A second of level flight after the repair must not end the run.
		Assert.Null(GameObject.Find("gameover_panel"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void QuickRepairBuyWithNoneOpensTheStoreOverThePausedRun()
	{
		WorldPrefab();
		var world = Start();
		Tap();
		FallToFloor();
		// With no repairs in stock the offer shows the buy button.
		Assert.Equal("buy_button_on", In<UIImageButton>("QuickRevive/QuickRepair/BuyBtn").normalSprite);
		In<QuickRepairScript>("QuickRevive").Use();	// none in stock: nothing happens
		Assert.NotNull(GameObject.Find("QuickRevive"));
		In<QuickRepairScript>("QuickRevive").Buy();
		Host.Step();
		// The world is deactivated rather than destroyed, and timeScale stays 0, so the run can
		// wait under the store.
		Assert.False(world.activeSelf);
		Assert.True(QuickRepairScript.QuickStore);
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(GameObject.Find("HomeScreenUI/Camera/StorePanel(Clone)"));
		// The store replaces HomePanel under the home screen's camera.
		Assert.Null(GameObject.Find("HomeScreenUI/Camera/HomePanel"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void QuickRepairCloseEndsTheRun()
	{
		WorldPrefab();
		Start();
		Tap();
		FallToFloor();
		In<QuickRepairScript>("QuickRevive").Close();
		// Closing unfreezes time so the death slide can play out.
		Assert.Equal(1f, Time.timeScale);
		// 2.3 s covers the 2.1 s death slide.
		Host.Run(2.3f);
		Assert.NotNull(GameObject.Find("MountainGamePlayUI/Camera/gameover_panel"));
		Assert.Null(GameObject.Find("Player"));
		// Once the game-over panel is up, the player is gone and time is frozen again.
		Assert.Equal(0f, Time.timeScale);
		Assert.Empty(Host.Exceptions);
	}

	// ---- pause ----

	[Fact]
	public void PauseFreezesResumeRestartsReplayRebuildsHomeGoesBack()
	{
		WorldPrefab();
		var world = Start();
		Tap();
		Fly(0.5f);
		var pause = GameObject.Find("MountainGamePlayUI/Camera").transform.FindChild("pausePanel").GetComponent<pause_script>();
		pause.pauseBtnPressed();
		Host.Step();
		// Time and position are read one frame after pausing, once the pause has taken effect.
		float t = Player_Motion.time;
		Vector3 p = GameObject.Find("Player").transform.position;
		// Input while paused must change nothing: no time passes and the player stays where it
		// was.
		Fly(0.5f);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(t, Player_Motion.time);
		Assert.Equal(p, GameObject.Find("Player").transform.position);
		// Pausing in level 1 saves the run's time under prevScoreLevel1.
		Assert.Equal(t, PlayerPrefs.GetFloat("prevScoreLevel1"));
		Assert.NotNull(GameObject.Find("pausePanel/resumeBtn"));
		// Mode 1 hides the challenge buttons.
		Assert.Null(GameObject.Find("pausePanel/challengehomeBtn"));

		pause.resumeBtnPressed();
		Fly(0.5f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.Find("pausePanel"));
		// After resume, 0.5 s of flight must add more than 0.4 s to the timer.
		Assert.True(Player_Motion.time > t + 0.4f);

		pause.pauseBtnPressed();
		Host.Step();
		pause.replayBtnPressed();
		Host.Step();
		// Unity's == reports a destroyed object as null, while Assert.Null would only check the C#
		// reference, so the comparison is used here.
		Assert.True(world == null);
		var again = GameObject.Find("MountainGamePlayUI");
		Assert.NotNull(again);
		Assert.Equal(0f, Player_Motion.time);
		Assert.Equal(0f, Time.timeScale);	// frozen until the first tap
		Tap();
		Fly(0.2f);
		Assert.True(Player_Motion.time > 0.1f);

		// The old pause_script went with the destroyed world, so the rebuilt world's script is
		// looked up instead.
		pause = again.transform.FindChild("Camera/pausePanel").GetComponent<pause_script>();
		pause.pauseBtnPressed();
		Host.Step();
		pause.homeBtnPressed();
		Host.Step();
		Assert.Null(GameObject.Find("MountainGamePlayUI"));
		Assert.NotNull(GameObject.Find("HomeScreenUI/Camera/HomePanel"));
		Assert.Empty(Host.Exceptions);
	}
	// ---- game-over buttons ----

	// Plays a run to its end: the floor, the revive offer closed, the 2.1 s death slide.
	Gameover_script GameOver(int mode, int level = 1)
	{
		// Resetting first lets one test call GameOver again and again, each time from an empty
		// scene.
		Host.Reset();
		WorldPrefab();
		Start(mode, level);
		Tap();
		FallToFloor();
		In<QuickRepairScript>("QuickRevive").Close();
		Host.Run(2.3f);
		return In<Gameover_script>("gameover_panel");
	}

	[Fact]
	public void GameOverButtonsLeaveTheScreensTheyBuild()
	{
		var gameOver = GameOver(1);
		Assert.Equal(0f, Time.timeScale);
		gameOver.replayBtnPressed();
		Host.Step();
		// The replay destroys the panel's world, which the Unity-null comparison detects.
		Assert.True(gameOver == null);
		Assert.Null(GameObject.Find("gameover_panel"));
		Assert.NotNull(GameObject.Find("MountainGamePlayUI/Camera/Player"));
		Assert.Equal(0f, Player_Motion.time);
		Assert.Equal(0f, Time.timeScale);	// the new player waits for its first tap

		// Each entry is a button action, the mode the run is played in, and the home-screen panel
		// that must appear. The leaderboard depends on the mode: mode 1 opens the levels board and
		// mode 0 the plain one.
		foreach (var (press, mode, panel) in new (Action<Gameover_script>, int, string)[] {
			(g => g.homeBtnPressed(), 1, "HomePanel"), (g => g.StoreBtnPressed(), 0, "StorePanel(Clone)"),
			(g => g.LevelSelect(), 1, "LevelSelectPanel(Clone)"), (g => g.LeaderBoard(), 1, "leaderBoard_panel_levels(Clone)"),
			(g => g.LeaderBoard(), 0, "leaderBoard_panel(Clone)"), (g => g.ChallengeBtn(), 2, "Challanges_Pannel(Clone)") })
		{
			// Every button gets a fresh run, since each press leaves the gameplay world.
			press(GameOver(mode));
			Host.Step();
			Assert.Null(GameObject.Find("MountainGamePlayUI"));
			Assert.NotNull(GameObject.Find("HomeScreenUI/Camera/" + panel));
			// HomePanel may remain only when the home button was pressed; every other button
			// replaces it.
			Assert.Equal(panel == "HomePanel", GameObject.Find("HomeScreenUI/Camera/HomePanel") != null);
			Assert.Empty(Host.Exceptions);
		}
	}
	// ---- shield and turbo ----

	static string Sprite(int n) => In<UISprite>("powerUp" + n + "/Sprite").spriteName;

	[Fact]
	public void ShieldSpendsOneAndProtectsForThreeSeconds()
	{
		WorldPrefab();
		// The rock is an obstacle trigger, kept inactive until Hit places it on the player for one
		// frame.
		var rock = Make("Rock", typeof(BoxCollider));
		rock.tag = "obstacle"; rock.GetComponent<BoxCollider>().isTrigger = true;
		rock.SetActive(false);
		// The camera shake prefab is registered because boost3Sec brings up a CameraShaking clone,
		// as the turbo test shows.
		Prefab("CameraShaking", typeof(ShakeController));
		PlayerPrefs.SetInt("SH3", 1); PlayerPrefs.SetInt("TB3", 1);
		Start();
		Tap();
		// Buttons 1 to 4 are the 3-second shield, 5-second shield, 3-second turbo and 5-second
		// turbo. With only SH3 and TB3 in stock, the two 5-second buttons show pressed from the
		// first tap.
		Assert.Equal(new[] { "up1", "shield5sec_pressed", "up3", "tbboost5sec_pressed" }, new[] { 1, 2, 3, 4 }.Select(Sprite));
		var puc = In<PowerUpControl>("Player");
		puc.shield5Sec();	// none in stock
		Assert.False(PowerUpControl.protectedState5);
		puc.shield3Sec();
		Assert.Equal(0, PlayerPrefs.GetInt("SH3"));
		Assert.True(PowerUpControl.protectedState3);
		Assert.NotNull(GameObject.Find("Player/shield3"));
		puc.boost3Sec();	// one effect at a time: no turbo while the shield runs
		Assert.Equal(1, PlayerPrefs.GetInt("TB3"));
		Assert.Null(GameObject.Find("Player/boost3"));
		void Hit() { rock.transform.position = GameObject.Find("Player").transform.position; rock.SetActive(true); Host.Step(); rock.SetActive(false); }
		Hit();
		// The shield absorbs the hit, so life 3 stays on.
		Assert.True(In<UISprite>("life3/life3on").enabled);
		var pause = GameObject.Find("MountainGamePlayUI/Camera").transform.FindChild("pausePanel").GetComponent<pause_script>();
		pause.pauseBtnPressed();
		Fly(3.1f);	// a pause stops the shield's clock
		Assert.True(PowerUpControl.protectedState3);
		Assert.NotNull(GameObject.Find("Player/shield3"));
		pause.resumeBtnPressed();
		Fly(3.1f);
		// 3.1 s of unpaused flight outlasts the three-second shield.
		Assert.False(PowerUpControl.protectedState3);
		Assert.Null(GameObject.Find("Player/shield3"));
		// The used shield's button now shows pressed.
		Assert.Equal("shield3sec_pressed", Sprite(1));
		Hit();
		// Without the shield, the same hit costs life 3.
		Assert.False(In<UISprite>("life3/life3on").enabled);
		Assert.True(In<UISprite>("life3/life3off").enabled);
		puc.boost3Sec();	// the shield is over, still in the first five seconds
		Host.Step();
		Assert.Equal(3.5f, puc.turboSpeed);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TurboSpendsOneSpeedsTheWorldAndShakesTheCamera()
	{
		var w = WorldPrefab();
		// The layer is added to the template so that each started world moves its own copy.
		var layer = Make(w, "Camera/Layer", typeof(MountainLayerMove)).transform;
		Prefab("CameraShaking", typeof(ShakeController));
		PlayerPrefs.SetInt("TB3", 1);
		Start();
		Tap();
		Assert.Equal("up3", Sprite(3));
		// The earlier transform belongs to the template, so the started world's copy is found
		// instead.
		layer = GameObject.Find("Camera/Layer").transform;
		// The layer moves left, so the value is the x decrease in world units, using the 0.01
		// scale.
		float Moved(float seconds) { float x = layer.localPosition.x; Fly(seconds); return (x - layer.localPosition.x) / 100; }
		float normal = Moved(0.5f);
		var puc = In<PowerUpControl>("Player");
		puc.boost3Sec();
		Assert.Equal(0, PlayerPrefs.GetInt("TB3"));
		Assert.NotNull(GameObject.Find("Player/boost3"));
		// The turbo speed takes effect one frame after the button is pressed.
		Host.Step();
		Assert.Equal(3.5f, puc.turboSpeed);
		Assert.True(PowerUpControl.protectedBoost1);
		Host.Step();
		float fast = Moved(0.5f);
		// The normal run covers about 1.2 units in 0.5 s; under turbo it covers about 2.9, roughly
		// two and a half times as far.
		Assert.InRange(normal, 1.1f, 1.3f);
		Assert.InRange(fast, 2.8f, 3.1f);
		var cam = GameObject.Find("MountainGamePlayUI/Camera").transform;
		Assert.NotNull(GameObject.Find("CameraShaking(Clone)"));
		// While the shake is on, the camera is moved off its zero local position.
		Assert.NotEqual(Vector3.zero, cam.localPosition);
		// Two steps plus 0.5 s plus 2.6 s is about 3.14 s after the boost, past its three seconds.
		Fly(2.6f);
		Assert.Equal(0f, puc.turboSpeed);
		Assert.False(PowerUpControl.protectedBoost1);
		Assert.Null(GameObject.Find("Player/boost3"));
		Assert.Null(GameObject.Find("CameraShaking(Clone)"));
		Assert.Equal(Vector3.zero, cam.localPosition);
		Assert.Equal("tbboost3sec_pressed", Sprite(3));
		Assert.Empty(Host.Exceptions);
	}

	// ---- the player's look ----

	[Fact]
	public void SavedChoicesPickThePlayersLayersAndTheAnimationSwapsTextures()
	{
		// Each texture is registered under the resource path the player's saved choices load, so
		// Assert.Same can tell which one was picked.
		var tex = new[] { "Character/YoungMan", "PilotAssets/hats2_on", "Flags/3", "Lightning/JetLightning1", "Jets/DefaultJet" }.ToDictionary(p => p, p => new Texture2D { name = p });
		foreach (var t in tex) Host.RegisterResource(t.Key, t.Value);
		// A choice of 0 for goggle and star means those layers must be gone after start.
		foreach (var (k, v) in new[] { ("CurrentPlayer", 2), ("CurrentHelmet", 5), ("CurrentGoggle", 0), ("CurrentFlag", 3), ("CurrentStar", 0), ("CurrentLightning", 4), ("CurrentJet", 0) }) PlayerPrefs.SetInt(k, v);
		WorldPrefab(look: true);
		Start();
		Texture T(string layer) => In<UITexture>("Player/" + layer).mainTexture;
		Assert.Same(tex["Character/YoungMan"], T("Character"));
		Assert.Same(tex["PilotAssets/hats2_on"], T("Helmet"));
		// The chosen helmet also moves its layer to a fixed local position.
		Assert.Equal(new Vector3(24, 92, 0), GameObject.Find("Player/Helmet").transform.localPosition);
		Assert.Same(tex["Flags/3"], T("Flag"));
		Assert.Same(tex["Lightning/JetLightning1"], T("Thunder"));
		Assert.Same(tex["Jets/DefaultJet"], T("Jet"));
		Assert.Null(GameObject.Find("Player/Goggle"));
		Assert.Null(GameObject.Find("Player/Star"));
		Assert.Same(In<AlphaHandler>("Player"), Pm.handlers);

		Tap();
		var seen = new List<Texture>();
		// A texture is recorded only when it changes, so seen holds the order of the swaps over
		// ten frames.
		for (int i = 0; i < 10; i++) { Host.Step(); if (seen.LastOrDefault() != PlayerMat.mainTexture) seen.Add(PlayerMat.mainTexture); }
		Assert.True(seen.Count >= 3);
		// The swaps may start from either frame, but each one must change to the other frame.
		for (int i = 0; i < seen.Count; i++) Assert.Same(Frames[(Array.IndexOf(Frames, seen[0]) + i) % 2], seen[i]);
		Assert.Empty(Host.Exceptions);
	}

	// ---- F9 screenshot ----

	[Fact]
	public void F9WritesTheFirstUnusedScreenshotNumber()
	{
		// The screenshots are written relative to the working directory, so it is pointed at a new
		// temporary folder for the test.
		string dir = Directory.CreateTempSubdirectory().FullName, cwd = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(dir);
		try
		{
			Make("Main", typeof(Takescreenshot));
			Host.PressKey("f9"); Host.Step();
			Assert.True(File.Exists("screenshot1.png"));
			Host.Step();
			Assert.False(File.Exists("screenshot2.png"));	// one file per press
			Host.PressKey("f9"); Host.Step();
			Assert.True(File.Exists("screenshot2.png"));
			// The new instance starts its count from the files already on disk.
			Make("Relaunched", typeof(Takescreenshot));	// a new count skips the files on disk
			// The first instance is destroyed so that only one script handles the next F9.
			Object.Destroy(GameObject.Find("Main"));
			Host.Step();
			Host.PressKey("f9"); Host.Step();
			// After three presses the folder holds exactly three numbered files, with no number
			// skipped or repeated.
			Assert.Equal(new[] { "screenshot1.png", "screenshot2.png", "screenshot3.png" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
			Assert.Empty(Host.Exceptions);
		}
		finally { Directory.SetCurrentDirectory(cwd); Directory.Delete(dir, true); }
	}
	// ---- rules of a run ----

	[Fact]
	public void TheReviveComesOncePerRun()
	{
		WorldPrefab();
		Start();
		PlayerPrefs.SetInt("QR", 2);
		Tap();
		FallToFloor();
		In<QuickRepairScript>("QuickRevive").Use();
		Host.Step();
		Tap();
		bool offered = false;
		// The loop steps until the game-over panel appears or 400 steps pass, noting whether the
		// offer showed at any point.
		for (int i = 0; i < 400 && !GameObject.Find("gameover_panel"); i++) { Host.Step(); offered |= GameObject.Find("QuickRevive") != null; }
		Assert.False(offered);
		Assert.NotNull(GameObject.Find("gameover_panel"));
		// Only the one repair used earlier was spent.
		Assert.Equal(1, PlayerPrefs.GetInt("QR"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void PauseOpensOnlyInARunByEscapeOrTheAppPausingAndShowsTheChallengeButtonsInModeTwo()
	{
		WorldPrefab();
		Start(mode: 2);
		// Pausing the app before the first tap must not open the panel.
		Host.SendApplicationPause(true);	// no run yet: no panel
		Host.Step();
		Assert.Null(GameObject.Find("pausePanel"));
		Tap();
		Fly(0.2f);
		Host.SendApplicationPause(true);
		// Two steps pass: one for the pause event and one for the panel to show its buttons.
		Host.Step(); Host.Step();
		Assert.NotNull(GameObject.Find("pausePanel/challengehomeBtn"));
		Assert.NotNull(GameObject.Find("pausePanel/ChallengeresumeBtn"));
		Assert.Null(GameObject.Find("pausePanel/homeBtn"));
		Assert.Null(GameObject.Find("pausePanel/replayBtn"));
		Assert.Equal(0f, Time.timeScale);
		// Escape closes an open pause panel and unfreezes the run; a second Escape opens it again.
		Host.PressKey(KeyCode.Escape); Host.Step();
		Assert.Null(GameObject.Find("pausePanel"));
		Assert.Equal(1f, Time.timeScale);
		Host.PressKey(KeyCode.Escape); Host.Step();
		Assert.NotNull(GameObject.Find("pausePanel"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TurboOnlyInTheFirstFiveSecondsAndOneShieldPerRunUntilAReplay()
	{
		WorldPrefab();
		foreach (var k in new[] { "SH3", "SH5", "TB3" }) PlayerPrefs.SetInt(k, 1);
		Start();
		Tap();
		// 5.2 s of flight passes the five-second window in which turbo is allowed.
		Fly(5.2f);
		var puc = In<PowerUpControl>("Player");
		puc.boost3Sec();
		Assert.Equal(1, PlayerPrefs.GetInt("TB3"));
		Assert.Equal("tbboost3sec_pressed", Sprite(3));
		// The 3-second shield is spent here, then 3.2 s lets it run out before the 5-second one is
		// tried.
		puc.shield3Sec();
		Fly(3.2f);
		puc.shield5Sec();
		Assert.Equal(1, PlayerPrefs.GetInt("SH5"));
		Assert.False(PowerUpControl.protectedState5);
		// The 5-second shield is refused and keeps its stock, since the run's one shield is
		// already used.
		Assert.Equal("shield5sec_pressed", Sprite(2));

		var pause = GameObject.Find("Camera").transform.FindChild("pausePanel").GetComponent<pause_script>();
		pause.pauseBtnPressed();
		Host.Step();
		pause.replayBtnPressed();
		// Two steps pass: one for the replay and one for the new world's start-up.
		Host.Step(); Host.Step();
		// The replayed run restores the 5-second shield button and allows a shield again.
		Assert.Equal("up2", Sprite(2));
		In<PowerUpControl>("Player").shield5Sec();
		Assert.Equal(0, PlayerPrefs.GetInt("SH5"));
		Assert.True(PowerUpControl.protectedState5);
		Assert.Empty(Host.Exceptions);
	}
}
