using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Gameplay: each test runs from its entry (a world root instantiated as the home screen does, taps held
// as input) through the game's scripts, on the objects those scripts look up.
public class GameplayFlightTests : TestScene
{
	// Per world (levelNum - 1): root, spawner object's components, a mover with the prefab it recycles
	// (placed at the camera's x 0), and name prefixes of hazards its chains spawn in the first 11 s.
	static readonly (string root, Type[] spawner, Type mover, string layer, bool recycles, string[] hazards)[] Worlds =
	{
		("MountainGamePlayUI", new[] { typeof(MountainObstaceGenerate), typeof(AudioSource) }, typeof(MountainSmallLayerMove), "Mo_Mountains1", true, new[] { "hawk", " Big_Mountain" }),
		("IceGamePlayUI", new[] { typeof(IceObstacleGenerate) }, typeof(Ice_TopLayerMove), "Ic_Top_layer1", true, new[] { "Snowman", "IceMountain" }),
		("OceanGamePlayUI", new[] { typeof(OceanObstacleGenerate) }, typeof(OceanShipMove), "SeaShip1", false, new[] { "SeaShip", "Seagull" }),
		("VolcanoGamePlayUI", new[] { typeof(VolcanoObstacleGenerate) }, typeof(Vol_PillerLayerMove), "Vo_Pillers1", true, new[] { "Lava", "Rocks", "VolcanoMountain" }),
		("GamePlayUI", new[] { typeof(bigMountainsScript) }, typeof(Background_move), "Latest_Mountains1", true, new[] { "bigMountain1", "bigMountain2", "bigMountain3" }),
		("JungleGamePlayUI", new Type[0], null, null, false, new string[0]),
		("SpaceGamePlayUI", new[] { typeof(SpaceObstaceGenerate) }, typeof(SpaceBackgroundMove), "SpaceBackground1", true, new[] { "Planets", "RivalCharacter" }),
	};

	public GameplayFlightTests()
	{
		// With GAME_SERVER unset, each WWW the scripts create targets the URL as given, so a value
		// left set elsewhere cannot send requests to another server.
		Environment.SetEnvironmentVariable("GAME_SERVER", null);
		homeScreenScript.NewRun();
		// These statics are shared by all runs in the process, and xUnit builds a new instance per
		// test, so a flag left true by one test would otherwise carry into the next.
		Player_Motion.startGame = Player_Motion.afterTransition = Player_Motion.speedInc = Player_Motion.atop = Player_Motion.ReviveGrace = Player_Motion.remainingShield = false;
		StoreDetails.Revived = 0;
		PowerUpControl.protectedState3 = PowerUpControl.protectedState5 = PowerUpControl.protectedBoost1 = PowerUpControl.protectedBoost2 = false;
	}

	// ---- building the worlds ----

	// The world's root prefab as the scene holds it: NGUI root scale (360 UI units a world unit), camera, labels,
	// life icons, pause button, the revive and game-over panels (hidden) and the player with its scripts.
	static GameObject World(int level)
	{
		var (root, spawner, mover, layer, _, _) = Worlds[level - 1];
		var w = Prefab(root);
		// 1/360 makes local UI units map to world units at 360 per unit; for example, the ceiling
		// at local y 299 is about 0.83 world units up.
		w.transform.localScale = Vector3.one * (1 / 360f);
		// An orthographic size of 1 shows 2 world units vertically, which is 720 UI units under
		// this root if the camera keeps a scale of 1.
		Make(w, "Camera", typeof(Camera)).GetComponent<Camera>().orthographicSize = 1f;
		Make(w, "Camera/startLabel", typeof(UILabel)).GetComponent<UILabel>().text = "Touch to Play";
		Make(w, "Camera/levelLabel", typeof(UILabel));
		// These are the life icons that Icon looks up by life number and on/off state.
		for (int n = 1; n <= 3; n++) { Make(w, $"GameObject/life{n}/life{n}on", typeof(UISprite)); Make(w, $"GameObject/life{n}/life{n}off", typeof(UISprite)); }
		var revive = Make(w, "Camera/QuickRevive", typeof(QuickRepairScript));
		Make(revive, "QuickRepair/UseBtn", typeof(UIImageButton)); Make(revive, "QuickRepair/BuyBtn", typeof(UIImageButton));
		revive.GetComponent<QuickRepairScript>().life1 = w.transform.FindChild("GameObject/life1").gameObject;
		var over = Make(w, "Camera/gameover_panel");
		var panels = new[] { Make(w, "Camera/pausePanel"), revive, over };
		// All three panels start hidden, so the tests can check when the scripts show them.
		foreach (var p in panels) p.SetActive(false);

		var player = Make(w, "Camera/Player", typeof(BoxCollider), typeof(AudioSource), typeof(Player_Anim), typeof(AlphaHandler), typeof(PowerUpControl), typeof(Player_Motion));
		var anim = player.GetComponent<Player_Anim>();
		anim.mat = new Material(); anim._player = new[] { new Texture2D(), new Texture2D() };
		var puc = player.GetComponent<PowerUpControl>();
		puc.powerUp1 = Make(w, "Camera/shield3", typeof(UISprite)); puc.powerUp2 = Make(w, "Camera/shield5", typeof(UISprite));
		puc.powerUp3 = Make(w, "Camera/turbo3", typeof(UISprite)); puc.powerUp4 = Make(w, "Camera/turbo5", typeof(UISprite));
		var pm = player.GetComponent<Player_Motion>();
		(pm.pausePanel, pm.QuickRevive, pm.gameOverPanel) = (panels[0], revive, over);
		pm.pauseBtn = Make(w, "Camera/pauseBtn");
		pm.timer = Make(w, "Camera/timer", typeof(UILabel)).GetComponent<UILabel>();
		pm.finalSmoke = Make(player, "finalSmoke");
		pm.playerCol = player.GetComponent<BoxCollider>();
		pm.handlers = player.GetComponent<AlphaHandler>();
		pm._hitSource = player.GetComponent<AudioSource>();

		// World 6 has no spawner or mover, so it gets only the shared parts above.
		if (spawner.Length > 0) Make(w, "Camera/Spawner", spawner);
		// The layer is placed both under the camera as the first instance and as a prefab of the
		// same name carrying the mover, so the recycling worlds have a prefab to clone.
		if (mover != null) { Make(w, "Camera/" + layer, mover); Prefab(layer, mover); }
		// Worlds 2 and 4 also need their parent prefabs and cave prefabs of half width 1; the
		// spawn test watches the parent and parent1 roots for those hazards.
		if (level == 2) { Make(Prefab("parent"), "GameObject"); Cave("IceMountain", typeof(IceCaveController), 1f); }
		if (level == 4)
		{
			Make(Prefab("parent1"), "GameObject"); Cave("VolcanoMountain", typeof(VolcanoCaveController), 1f);
			Prefab("Vo_rocks", typeof(MovementRocks)); Prefab("fireball", typeof(MovementRocks));
		}
		return w;
	}

	// A bending floor piece (cave segment or hill): skinned mesh of the given half width, collider, 19 middle handlers.
	static GameObject Cave(string name, Type controller, float halfWidth)
	{
		var hill = Prefab(name, controller, typeof(SkinnedMeshRenderer), typeof(MeshFilter));
		// This is a 2 by 1 quad at half width 1, or a 20-wide quad for the hill test's half width
		// 10. Its UVs are all zero.
		var mesh = new Mesh { vertices = new[] { new Vector3(-halfWidth, 0, 0), new Vector3(halfWidth, 0, 0), new Vector3(-halfWidth, 1, 0), new Vector3(halfWidth, 1, 0) }, uv = new Vector2[4] };
		// The controller types differ but share these field names, so dynamic binds each
		// assignment at run time; a field that a type lacks throws a RuntimeBinderException.
		dynamic c = hill.GetComponent<MonoBehaviour>();
		c.myColl = Make(hill, "collider", typeof(MeshCollider)).GetComponent<MeshCollider>();
		c.myColl.sharedMesh = mesh;
		c.myRenderer = hill.GetComponent<SkinnedMeshRenderer>();
		c.myRenderer.sharedMesh = mesh;
		if (controller != typeof(TangentController)) c.realFilter = hill.GetComponent<MeshFilter>();
		// These are 19 empty children, named handler0 to handler18.
		c.handlersMiddle = Enumerable.Range(0, 19).Select(i => Make(hill, "handler" + i).transform).ToArray();
		c.leftHandler = Make(hill, "left").transform;
		c.rightHandler = Make(hill, "right").transform;
		return hill;
	}

	// The home screen's start: mode and level set, the world root instantiated and named.
	static GameObject Play(int mode, int level)
	{
		homeScreenScript.Mode = mode;
		LevelSelect_Script.levelNum = level;
		// Scene.Instantiate names the clone root plus "(Clone)". It is renamed to the plain root
		// name so that paths such as "MountainGamePlayUI/Camera/Player" resolve.
		var go = (GameObject)Object.Instantiate(Resources.Load(Worlds[level - 1].root), Vector3.zero, Quaternion.identity);
		go.name = Worlds[level - 1].root;
		// Instantiate already ran Awake and OnEnable; this first frame runs Start.
		Host.Step();
		return go;
	}

	/// <summary>
	/// The button is released for one frame and then pressed for another, and it stays held
	/// afterwards. That is why tests that want the player to sink must release it themselves.
	/// </summary>
	static void Tap() { Host.SetMouseButton(0, false); Host.Step(); Host.SetMouseButton(0, true); Host.Step(); }

	// The game-over panel's contents: its scripts, the two stripes with their labels and marker, the buttons,
	// and the scene's "API" object.
	static void GameOverPanel(GameObject world)
	{
		var over = world.transform.FindChild("Camera/gameover_panel").gameObject;
		// The scripts are added while the panel is still hidden, so their Awake waits until the
		// game shows it.
		over.AddComponent<Gameover_script>(); over.AddComponent<ModeCheckScript>();
		var score = Make(over, "score", typeof(UILabel), typeof(ScoringScript)).GetComponent<ScoringScript>();
		score.speedLevelClassic = Make(over, "speedLevelStripe/speedLevel", typeof(UILabel));
		score.speedLevel = Make(over, "gameoverStripe/wave", typeof(UILabel));
		Make(over, "gameoverStripe/marker", typeof(CheckLevelScript));
		foreach (var b in new[] { "homeBtn", "replayBtn", "storeBtn", "leaderBoardBtn", "levelSelectBtn", "fbShareBtn", "challengeBtn", "ChallengehomeBtn" }) Make(over, b);
		Make("API", typeof(ConnectivityTest));
	}

	// A trigger put on the player for one frame (an obstacle unless named otherwise), then the 1.15 s the player
	// stays untouchable after a hit. True if the player destroyed it.
	static bool Hit(string name = "rock", string tag = "obstacle")
	{
		var thing = Make(Player.parent.gameObject, name, typeof(BoxCollider));
		thing.tag = tag;
		thing.GetComponent<BoxCollider>().isTrigger = true;
		thing.transform.position = Player.position;
		Host.Step();
		// A destroyed object compares equal to null, so this is true only if a script destroyed
		// the object during that frame.
		bool swatted = thing == null;
		// If the object is already destroyed, this does nothing, because DestroyLater skips
		// objects that compare false.
		Object.Destroy(thing);
		// 1.2 s covers the 1.15 s of invulnerability, so the next Hit can land.
		Host.Run(1.2f);
		return swatted;
	}

	static UISprite Icon(int n, string state) => GameObject.Find($"life{n}/life{n}{state}").GetComponent<UISprite>();
	/// <summary>
	/// GameObject.Find returns active objects only, as in Unity, so Over works only once the
	/// game-over panel is shown.
	/// </summary>
	static GameObject Over(string path) => GameObject.Find("Camera/gameover_panel").transform.FindChild(path).gameObject;

	static Transform Player => GameObject.Find("Camera/Player").transform;

	// Runs for some seconds and collects the names of every object seen under the given roots.
	static HashSet<string> Watch(float seconds, params string[] roots)
	{
		var seen = new HashSet<string>();
		// Frames are counted at 0.02 s each; for example, 11 s gives 550 steps.
		for (int i = (int)Math.Round(seconds / 0.02f); i > 0; i--)
		{
			Host.Step();
			foreach (var r in roots)
				if (GameObject.Find("/" + r) is GameObject g) seen.UnionWith(g.transform.GetComponentsInChildren<Transform>().Select(t => t.name));
		}
		return seen;
	}

	// ---- start and fly ----
	[Theory, InlineData(0), InlineData(1), InlineData(2)]
	public void RunIsFrozenUntilTheFirstTapThenHoldingClimbsToTheCeiling(int mode)
	{
		World(1);
		var w = Play(mode, 1);
		var label = GameObject.Find("Camera/startLabel").GetComponent<UILabel>();
		var y0 = Player.localPosition.y;
		// Before the first tap, timeScale is 0, so three seconds pass with no movement and no hawk
		// spawned.
		var frozen = Watch(3f, w.name);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(y0, Player.localPosition.y);
		Assert.DoesNotContain("hawk", frozen);
		Assert.Equal("Touch to Play", label.text);

		Tap();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("", label.text);
		Host.Run(0.3f);
		var y1 = Player.localPosition.y;
		// Holding for 0.3 s must raise the player more than 80 UI units and tilt it up 15 degrees.
		// Releasing must drop it the same distance and tilt it down 10.
		Assert.True(y1 > y0 + 80, "climbs " + y1);
		Assert.Equal(15f, Player.eulerAngles.z);
		Host.SetMouseButton(0, false);
		Host.Run(0.3f);
		Assert.True(Player.localPosition.y < y1 - 80, "sinks " + Player.localPosition.y);
		Assert.Equal(-10f, Player.eulerAngles.z);
		Host.SetMouseButton(0, true);
		Host.Run(1f);
		// After holding for a second, the player is expected to rest exactly at the ceiling, y
		// 299.
		Assert.Equal(299f, Player.localPosition.y);
		Assert.True(Player_Motion.atop);

		var clock = new[] { Player_Motion.timeClassic, Player_Motion.time, Player_Motion.timeChallenge }[mode];
		// The clock counts the 0.3 + 0.3 + 1 s of flight plus the frames of the tap, about 1.6 s,
		// so it must fall in 1.55 to 1.65.
		Assert.InRange(clock, 1.55f, 1.65f);
		// The timer shows the clock rounded to one decimal, for example "1.6".
		Assert.Equal(Math.Round(clock, 1).ToString(), GameObject.Find("Camera/timer").GetComponent<UILabel>().text);
		// The sum equals this mode's clock only if the other two clocks stayed at zero.
		Assert.Equal(clock, Player_Motion.time + Player_Motion.timeClassic + Player_Motion.timeChallenge);
		Assert.Empty(Host.Exceptions);
	}

	// ---- each world's spawner chains and its scrolling layer ----
	[Theory, InlineData(1), InlineData(2), InlineData(3), InlineData(4), InlineData(5), InlineData(7)]
	public void WorldSpawnsItsHazardsAndScrollsItsLayers(int level)
	{
		var (root, _, mover, layer, recycles, hazards) = Worlds[level - 1];
		World(level);
		Play(0, level);
		// The first layer instance is taken before the tap, so the test can later tell whether it
		// was recycled.
		var first = GameObject.Find(root + "/Camera/" + layer);
		Tap();
		Host.Run(0.5f);
		Assert.True(first.transform.localPosition.x < -100, "scrolls left " + first.transform.localPosition.x);
		var seen = Watch(11f, root, "parent", "parent1");
		// Matching is by prefix because clones carry a "(Clone)" suffix.
		foreach (var h in hazards) Assert.Contains(seen, n => n.StartsWith(h));
		if (recycles)
		{
			// In recycling worlds, the first instance must be destroyed within about 11.5 s, while
			// a mover of the same type is still alive under the camera.
			Assert.True(first == null);
			Assert.Contains(GameObject.Find(root + "/Camera").transform.GetComponentsInChildren<MonoBehaviour>(), b => b.GetType() == mover);
		}
		Assert.True(GameObject.Find(root + "/Camera/Player").activeInHierarchy);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void EnemyCloudsComeEveryOneAndAHalfSeconds()
	{
		var cam = Make("Camera", typeof(Camera));
		Make("Clouds", typeof(Obstacle_Generate));
		// 3.2 s spans two 1.5 s periods, so exactly two EnemyCloud objects are expected under the
		// camera.
		Host.Run(3.2f);
		Assert.Equal(2, cam.transform.GetComponentsInChildren<Transform>().Count(t => t.name == "EnemyCloud"));
		Assert.Empty(Host.Exceptions);
	}

	// ---- endless hills ----
	[Theory, InlineData(typeof(Generator)), InlineData(typeof(HillGenerator))]
	public void HillsChainEndToEndAndLeaveOffScreen(Type generator)
	{
		// At half width 10, each hill is 20 units wide; the spacing check at 19.5 to 19.6 allows a
		// slight overlap between neighbours.
		Cave("Hill", typeof(TangentController), 10f);
		Make("Camera", typeof(Camera));
		var gen = Make("Hills", generator).GetComponent<MonoBehaviour>();
		// currentHill is private, so it is read by reflection each frame to spot when the
		// generator moves to a new hill.
		var current = generator.GetField("currentHill", BindingFlags.Instance | BindingFlags.NonPublic);
		Host.Step();
		var first = GameObject.Find("Hill(Clone)");
		var hills = new List<TangentController>();
		float right = float.NaN;
		for (int i = 0; i < 1000; i++)
		{
			var h = ((GameObject)current.GetValue(gen)).GetComponent<TangentController>();
			// While the generator is still on the same hill, only a frame passes.
			if (hills.Count > 0 && hills[^1] == h) { Host.Step(); continue; }
			if (hills.Count > 0) Assert.InRange(h.transform.position.x - hills[^1].transform.position.x, 19.5f, 19.6f);
			hills.Add(h);
			// The caps are read before the new hill's Start runs, so its right end is checked
			// against the bounds in force when it was placed.
			var (min, max) = (TangentController.minCap, TangentController.maxCap);
			Host.Step();	// its Start bends it
			// Each hill's left end must sit exactly at the previous hill's right end.
			if (!float.IsNaN(right)) Assert.Equal(right, h.leftHandler.localPosition.y);
			right = h.rightHandler.localPosition.y;
			Assert.InRange(right, min, max + 0.01f);
		}
		Assert.True(hills.Count >= 3, "hills " + hills.Count);
		// Both references compare null only if the generator destroyed the earliest hill after it
		// left the screen.
		Assert.True(first == null && hills[0] == null, "the hills that left the screen are gone");
		Assert.InRange(TangentController.maxCap, 16.2f, 16.4f);
		Assert.InRange(TangentController.minCap, 3.9f, 4.1f);
		Assert.Empty(Host.Exceptions);
	}

	// ---- hits and lives, the revive, the death slide and the game-over panel ----
	[Fact]
	public void HitsCostLivesThenTheSpentReviveAndTheFloorEndTheRun()
	{
		// A stored QR of 1 gives one revive to spend, so Use is offered rather than Buy.
		PlayerPrefs.SetInt("QR", 1);
		GameOverPanel(World(1));
		Play(1, 1);
		var pm = Player.GetComponent<Player_Motion>();
		Tap();
		Host.Run(1f);
		// In level mode, the three hits turn off icons 3, 2 and 1 in that order.
		for (int n = 3; n >= 1; n--)
		{
			Hit();
			Assert.False(Icon(n, "on").enabled);
			Assert.True(Icon(n, "off").enabled);
		}
		var revive = GameObject.Find("Camera/QuickRevive");
		Assert.True(revive.activeSelf, "the revive is offered at 0 lives");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("use_button_on", revive.transform.FindChild("QuickRepair/UseBtn").GetComponent<UIImageButton>().normalSprite);

		// Using the revive must spend QR, restore the first life and bring back the start label,
		// so a new tap is needed.
		revive.GetComponent<QuickRepairScript>().Use();
		Host.Step();
		Assert.Equal(0, PlayerPrefs.GetInt("QR"));
		Assert.True(Icon(1, "on").enabled);
		Assert.Equal("Touch to Play", GameObject.Find("Camera/startLabel").GetComponent<UILabel>().text);
		Tap();
		Host.Run(2.5f);	// past the 2 s without a collider that follows a revive
		Host.SetMouseButton(0, false);
		Host.Run(4.5f);	// sinks through the floor: the spent revive ends the run, and the death slide plays

		Assert.False(revive.activeSelf);
		Assert.True(pm.gameOverPanel.activeSelf);
		Assert.False(pm.gameObject.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		// About 1 + 3 × 1.2 s before the revive and the 2.5 s after it set the 7 s lower bound.
		// The rest allows for the sink to the floor.
		Assert.InRange(Player_Motion.time, 7f, 8.5f);
		Assert.Equal(Player_Motion.time, PlayerPrefs.GetFloat("prevScoreLevel1"));
		// The score label shows the clock rounded to a whole number.
		Assert.Equal(Math.Round(Player_Motion.time, 0).ToString(), Over("score").GetComponent<UILabel>().text);
		// Level mode shows the speed-level stripe and the level-select button, and hides the world
		// stripe and the challenge button.
		Assert.True(Over("speedLevelStripe").activeSelf && Over("levelSelectBtn").activeSelf);
		Assert.False(Over("gameoverStripe").activeSelf || Over("challengeBtn").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("gameoverAds"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ClassicRunWithTheReviveDeclinedEndsOnTheWorldStrip()
	{
		GameOverPanel(World(1));
		Play(0, 1);
		Tap();
		Host.Run(1f);
		Hit(); Hit(); Hit();
		// With no QR stored, the revive panel offers Buy instead of Use.
		Assert.Equal(0, Player_Motion.classicLife);
		var revive = GameObject.Find("Camera/QuickRevive");
		Host.Step();
		Assert.Equal("buy_button_on", revive.transform.FindChild("QuickRepair/BuyBtn").GetComponent<UIImageButton>().normalSprite);
		revive.GetComponent<QuickRepairScript>().Close();
		Host.Run(2.5f);

		Assert.NotNull(GameObject.Find("Camera/gameover_panel"));
		Assert.Equal(Math.Round(Player_Motion.timeClassic, 0).ToString(), Over("score").GetComponent<UILabel>().text);
		Assert.Equal(Player_Motion.timeClassic, PlayerPrefs.GetFloat("prevScoreClassic"));
		// The wave label reads "0" because the run ended in the first world.
		Assert.Equal("0", Over("gameoverStripe/wave").GetComponent<UILabel>().text);
		Assert.True(Over("gameoverStripe").activeSelf);
		Assert.False(Over("speedLevelStripe").activeSelf || Over("levelSelectBtn").activeSelf);
		// The marker and home button positions are fixed layout values that the classic game-over
		// panel must set.
		Assert.Equal(new Vector3(10f, -15.7f, 0f), Over("gameoverStripe/marker").transform.localPosition);
		Assert.Equal(new Vector3(-125.05f, -288f, 0f), Over("homeBtn").transform.localPosition);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void CreaturesAreSwattedAndOnlyObstaclesAndCloudsCostALife()
	{
		World(1);
		Play(1, 1);
		Tap();
		Host.Run(1f);
		// The hawk and the gull are destroyed without costing a life, and the snowman is neither
		// destroyed nor costs one. The cloud and the cactus each turn off one icon, 3 and then 2.
		Assert.True(Hit("hawk", "Untagged"));
		Assert.True(Hit("Seagull", "Untagged"));
		Assert.False(Hit("Snowman", "Untagged"));
		Assert.True(Icon(3, "on").enabled);
		Assert.True(Hit("EnemyCloud", "Untagged"));
		Assert.False(Icon(3, "on").enabled);
		Assert.False(Hit("Cactus", "Untagged"));
		Assert.False(Icon(2, "on").enabled);
		Assert.True(Icon(1, "on").enabled);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ChallengeRunEndsOnTheFirstHitWithOnlyTheChallengeButtons()
	{
		GameOverPanel(World(1));
		Play(2, 1);
		Tap();
		Host.Run(1f);
		// In challenge mode, a single hit must turn off the first icon and offer the revive at
		// once.
		Hit();
		var revive = GameObject.Find("Camera/QuickRevive");
		Assert.NotNull(revive);
		Assert.False(Icon(1, "on").enabled);
		revive.GetComponent<QuickRepairScript>().Close();
		Host.Run(2.5f);

		Assert.NotNull(GameObject.Find("Camera/gameover_panel"));
		Assert.Equal(Math.Round(Player_Motion.timeChallenge, 0).ToString(), Over("score").GetComponent<UILabel>().text);
		Assert.True(Over("challengeBtn").activeSelf && Over("ChallengehomeBtn").activeSelf && Over("speedLevelStripe").activeSelf);
		// Every other button and the world stripe must stay hidden on a challenge game-over.
		Assert.DoesNotContain(new[] { "replayBtn", "homeBtn", "storeBtn", "leaderBoardBtn", "fbShareBtn", "levelSelectBtn", "gameoverStripe" }, b => Over(b).activeSelf);
		Assert.Empty(Host.Exceptions);
	}

	// ---- the classic world cycle ----
	[Fact]
	public void ClassicWorldCycleSwapsMountainForIceAfterTwentySeconds()
	{
		World(1); World(2); World(3);
		Prefab("CameraShaking", typeof(ShakeController));
		Play(0, 1);
		Tap();
		// Classic mode leaves a world at 20 s: the clock stops between 20 and 20.1, and the
		// collider and timer are turned off while the transition object and the player's boost
		// exist.
		Host.Run(21f);
		var pm = GameObject.Find("MountainGamePlayUI/Camera/Player").GetComponent<Player_Motion>();
		var clock = Player_Motion.timeClassic;
		Assert.True(pm.transition);
		Assert.InRange(clock, 20f, 20.1f);
		Assert.False(pm.playerCol.enabled || pm.timer.enabled);
		Assert.NotNull(GameObject.Find("NewTrs(Clone)"));
		Assert.NotNull(GameObject.Find("Player/boost"));

		Host.Run(3f);
		// Three seconds later, the mountain root must be gone and the ice world loaded with its
		// parent, and the clock must not have moved.
		Assert.Null(GameObject.Find("MountainGamePlayUI"));
		Assert.NotNull(GameObject.Find("IceGamePlayUI/Camera/Player"));
		Assert.NotNull(GameObject.Find("parent"));
		Assert.Equal(2, LevelSelect_Script.levelNum);
		Assert.Equal(3, Player_Motion.level);
		Assert.True(Player_Motion.afterTransition);
		Assert.Equal(clock, Player_Motion.timeClassic);

		// Four seconds more end the after-transition phase: the timer and collider come back, the
		// clock runs again and the transition object is gone.
		Host.Run(4f);
		Assert.False(Player_Motion.afterTransition);
		Assert.True(GameObject.Find("IceGamePlayUI/Camera/timer").GetComponent<UILabel>().enabled);
		Assert.True(GameObject.Find("Camera/Player").GetComponent<Player_Motion>().playerCol.enabled);
		Assert.True(Player_Motion.timeClassic > clock + 0.2f);
		Assert.Null(GameObject.Find("NewTrs(Clone)"));

		Host.Run(20.5f);	// the ice player leaves its world as the first one did
		Assert.True(GameObject.Find("IceGamePlayUI/Camera/Player").GetComponent<Player_Motion>().transition);
		Host.Run(5.3f);	// 3.3 s into the ocean's phase two: its fog is gone at 3.1 s
		Assert.NotNull(GameObject.Find("OceanGamePlayUI"));
		Assert.True(Player_Motion.afterTransition);
		Assert.Null(GameObject.Find("NewTrs(Clone)"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ClassicCycleRunsThroughAllSevenWorldsAndComesBackFaster()
	{
		for (int level = 1; level <= 7; level++) World(level);
		Prefab("CameraShaking", typeof(ShakeController));
		Play(0, 1);
		Tap();
		var order = new List<int> { 1 };
		// This runs at most 9500 frames, about 190 s, and stops once seven changes of levelNum
		// have been recorded.
		for (int i = 0; i < 9500 && order.Count < 8; i++)
		{
			Host.Step();
			if (LevelSelect_Script.levelNum != order[^1]) order.Add(LevelSelect_Script.levelNum);
		}
		// The cycle goes through the worlds in order and wraps from world 7 back to world 1.
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 1 }, order);
		Assert.Equal(1f, Player_Motion.transVal);
		Assert.Equal(1, Player_Motion.waveIndex);
		Assert.Equal(2, Player_Motion.level);
		// Neither cave parent may outlive the worlds that built it.
		Assert.Null(GameObject.Find("parent") ?? GameObject.Find("parent1"));
		Host.Step();
		var label = GameObject.Find("MountainGamePlayUI/Camera/levelLabel").GetComponent<UILabel>();
		Assert.Equal("Speed Level Increased", label.text);
		// The test expects the multiplier to read 1 right after the "Speed Level Increased" label
		// appears on the return to the first world.
		Assert.Equal(1f, Player.GetComponent<Player_Motion>().multiplier);
		Host.Run(2.2f);
		Assert.Equal("", label.text);
		Assert.True(Player.gameObject.activeInHierarchy);
		Assert.Empty(Host.Exceptions);
	}

	// ---- level mode ----
	[Theory, InlineData(1), InlineData(2), InlineData(3), InlineData(4), InlineData(5)]
	public void LevelModeSpeedsUpEveryTwentyFiveSecondsAndUnlocksTheNextLevelAtSixtyFive(int level)
	{
		// LastLevel starts at the played level, so the unlock shows up as an increase by one.
		PlayerPrefs.SetInt("LastLevel", level);
		var root = World(level).name;
		Play(1, level);
		Tap();
		var pm = Player.GetComponent<Player_Motion>();
		// At 25.1 s, the first speed-up to 0.6 must have happened, with no unlock yet.
		Host.Run(25.1f);
		Assert.Equal(0.6f, pm.Speed, 3);
		Assert.Equal(1, Player_Motion.speedLevelIndex);
		Assert.Equal(level, PlayerPrefs.GetInt("LastLevel"));
		// 25.1 + 40.5 = 65.6 s, which passes the second speed-up to 1.2 and the unlock at 65 s.
		var seen = Watch(40.5f, root);
		Assert.Equal(1.2f, pm.Speed, 3);
		Assert.Equal(2, Player_Motion.speedLevelIndex);
		Assert.Equal(level + 1, PlayerPrefs.GetInt("LastLevel"));
		var label = GameObject.Find(root + "/Camera/levelLabel").GetComponent<UILabel>();
		Assert.Equal($"Level {level + 1} Unlocked", label.text);
		// The unlock label must clear itself within 2.2 s.
		Host.Run(2.2f);
		Assert.Equal("", label.text);
		if (level == 4) Assert.Contains("Lava", seen);	// the third lava kind spawns too
		Assert.Empty(Host.Exceptions);
	}
}
