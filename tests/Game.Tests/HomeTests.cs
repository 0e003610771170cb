/*
 * These tests call the home screen's own handlers and check that a run starts in the right mode
 * and world, with the timers of any past run cleared. ConnectivityTest is checked against a local
 * TCP listener, which GAME_SERVER points to. The hill generator is run for six seconds, then its
 * pieces are checked for joins and spacing. The camera shake is checked while it runs and after it
 * ends. Each test builds only the objects that the code under test looks up.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The home screen's starts (classic, level select, accepted challenge), the connectivity check,
// the hill generator and the camera shake, through the game's own classes.
public class HomeTests : TestScene
{
	/// <summary>
	/// One test here sets GAME_SERVER, so it is cleared after every test.
	/// </summary>
	public override void Dispose() { Environment.SetEnvironmentVariable("GAME_SERVER", null); base.Dispose(); }

	/// <summary>
	/// The timers are non-zero and the mode is 1, so a start that resets them, or that chooses
	/// classic mode 0, is visible.
	/// </summary>
	static void LeftoversOfAPastRun() { Player_Motion.time = 70; Player_Motion.timeClassic = 80; Player_Motion.timeChallenge = 90; homeScreenScript.Mode = 1; }

	static void AssertWorldReplacedHome(string world)
	{
		Assert.Null(GameObject.Find("HomeScreenUI"));
		Assert.NotNull(GameObject.Find(world));
		// A new run must start with all three timers at zero.
		Assert.Equal(new[] { 0f, 0f, 0f }, new[] { Player_Motion.time, Player_Motion.timeClassic, Player_Motion.timeChallenge });
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ClassicStartsAMountainRunInMode0WithFreshTimers()
	{
		var home = Make("HomeScreenUI/Camera/HomePanel", typeof(homeScreenScript)).GetComponent<homeScreenScript>();
		LeftoversOfAPastRun();
		home.ClassicMode();
		Host.Step();
		Assert.Equal(0, homeScreenScript.Mode);
		Assert.Equal(1, LevelSelect_Script.levelNum);
		AssertWorldReplacedHome("MountainGamePlayUI");
	}

	[Fact]
	public void LevelModeOpensTheSelectWhereALockedLevelRefusesAndAnUnlockedOneLoadsItsWorld()
	{
		// The level select panel is registered as a prefab because LevelMode opens a clone of it
		// under the home camera.
		Prefab("LevelSelectPanel", typeof(LevelSelect_Script));
		Make("HomeScreenUI/Camera/HomePanel", typeof(homeScreenScript)).GetComponent<homeScreenScript>().LevelMode();
		Host.Step();
		Assert.Equal(1, homeScreenScript.Mode);
		Assert.Null(GameObject.Find("HomeScreenUI/Camera/HomePanel"));
		var select = GameObject.Find("HomeScreenUI/Camera/LevelSelectPanel(Clone)").GetComponent<LevelSelect_Script>();
		// LastLevel 2 leaves level 3 locked and level 2 open.
		PlayerPrefs.SetInt("LastLevel", 2);
		LeftoversOfAPastRun();
		select.level_3();
		Host.Step();
		Assert.Contains("Level 3 is locked", Host.Logs);
		Assert.NotNull(GameObject.Find("HomeScreenUI/Camera/LevelSelectPanel(Clone)"));
		select.level_2();
		Host.Step();
		Assert.Equal(2, LevelSelect_Script.levelNum);
		Assert.Equal(1, homeScreenScript.Mode);
		// Level 2 loads the ice world, not the mountain.
		AssertWorldReplacedHome("IceGamePlayUI");
	}

	[Fact]
	public void AcceptingAChallengeKeepsTheRowsGameAndTimeAndStartsTheMountainRunInMode2()
	{
		var panel = Make("HomeScreenUI/Camera/myChallanges_Pannel(Clone)", typeof(myChallangesScript));
		Make(panel, "RestPlayers/Scroll View");
		Make(panel, "completedPlayers/Scroll View");
		// Two challenges are listed. The row below is named 1, and accepting it takes the second
		// entry, gameID 9 with time 31, rather than the first.
		var list = panel.GetComponent<myChallangesScript>().challengFriends;
		list.Add(new myChallangesScript.challanges { gameID = "7", hostName = "Ann", hostTime = "12" });
		list.Add(new myChallangesScript.challanges { gameID = "9", hostName = "Bob", hostTime = "31" });
		var row = Make(panel, "RestPlayers/Scroll View/Grid_Level(Clone)/1", typeof(myChallangePlayer));
		LeftoversOfAPastRun();
		row.GetComponent<myChallangePlayer>().acceptChallange();
		Host.Step();
		Assert.Equal(("9", "31", 1, 2), (myChallangePlayer.gameid, myChallangePlayer.friendtime, myChallangePlayer.mychallangeCheck, homeScreenScript.Mode));
		Assert.Equal(1, LevelSelect_Script.levelNum);
		AssertWorldReplacedHome("MountainGamePlayUI");
	}

	// Any HTTP request gets a short answer; plain connects are accepted and closed.
	static TcpListener Listener()
	{
		// Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		Task.Run(async () =>
		{
			while (true)
			{
				// Each connection is disposed after one exchange, so a connect that sends nothing
				// is simply closed.
				using var c = await l.AcceptTcpClientAsync();
				var s = c.GetStream();
				// Only a request that sends data gets the fixed 200 reply with a two-byte body.
				if (await s.ReadAsync(new byte[4096]) > 0) await s.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok"));
			}
		});
		return l;
	}

	[Fact]
	public void ConnectivityTestReachesTheServerGameServerNamesAndNotAClosedPort()
	{
		var test = Make("API", typeof(ConnectivityTest)).GetComponent<ConnectivityTest>();
		test.TESTURL = "http://www.google.com";
		// With GAME_SERVER unset, the socket check must report no connection.
		Assert.False(test.CheckConnectionViaTCPSocket());
		var l = Listener();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		// GAME_SERVER names the listener as host:port.
		Environment.SetEnvironmentVariable("GAME_SERVER", "127.0.0.1:" + port);
		Assert.Equal(new[] { true, true, true }, new[] { test.CheckConnectionViaTCPSocket(), test.CheckConnectionViaTCPClientSocket(), test.CheckConnectionViaStream() });
		l.Stop();
		// After the listener stops, all three checks must fail against the closed port.
		Assert.Equal(new[] { false, false, false }, new[] { test.CheckConnectionViaTCPSocket(), test.CheckConnectionViaTCPClientSocket(), test.CheckConnectionViaStream() });
	}

	// Records every hill piece as it is made.
	public class Piece : MonoBehaviour
	{
		/// <summary>
		/// The list is static and shared by the whole class, so the generator test clears it before
		/// it starts.
		/// </summary>
		public static List<TangentController> made = new List<TangentController>();
		void Awake() { made.Add(GetComponent<TangentController>()); }
	}

	[Fact]
	public void GeneratorChainsHillPiecesAsTheyScrollAndDropsThoseOffScreen()
	{
		Piece.made.Clear();
		// The same two-vertex mesh serves as both the collider and the rendered mesh of each
		// piece.
		var mesh = new Mesh { vertices = new[] { new Vector3(-2, 0, 0), new Vector3(2, 3, 0) } };
		var hill = Prefab("Hill", typeof(TangentController), typeof(Piece));
		var tc = hill.GetComponent<TangentController>();
		tc.myColl = Make(hill, "Collider", typeof(MeshCollider)).GetComponent<MeshCollider>();
		tc.myColl.sharedMesh = mesh;
		tc.myRenderer = Make(hill, "Mesh", typeof(SkinnedMeshRenderer)).GetComponent<SkinnedMeshRenderer>();
		tc.myRenderer.sharedMesh = mesh;
		tc.leftHandler = Make(hill, "Left").transform;
		tc.rightHandler = Make(hill, "Right").transform;
		tc.handlersMiddle = new[] { Make(hill, "M0").transform, Make(hill, "M1").transform, Make(hill, "M2").transform };
		// The MainCamera tag makes this object Camera.main.
		Make("Main Camera", typeof(Camera)).tag = "MainCamera";
		Make("MountainGamePlayUI/Generator", typeof(Generator));
		Host.Run(6f);
		var pieces = Piece.made;
		// Six seconds of scrolling make four to eight pieces.
		Assert.InRange(pieces.Count, 4, 8);
		// The first piece has scrolled off screen and been destroyed, which the Unity-null
		// comparison detects.
		Assert.True(pieces[0] == null);
		for (int i = 1; i < pieces.Count; i++)
		{
			// Each piece starts at the height where the previous one ends.
			Assert.Equal(pieces[i - 1].rightHandler.localPosition.y, pieces[i].leftHandler.localPosition.y);
			// Next to a live previous piece, each piece's x is 3.8 to 3.95 units further on.
			if (pieces[i - 1] != null) Assert.InRange(pieces[i].transform.position.x - pieces[i - 1].transform.position.x, 3.8f, 3.95f);
		}
		Assert.InRange(TangentController.maxCap, 13.9f, 14.1f);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ShakeMovesTheCameraAndEndsAfterDestroyTimeWithTheCameraBack()
	{
		var cam = Make("MountainGamePlayUI/Camera");
		cam.transform.localPosition = new Vector3(0, 1, -10);
		// The destroyTime is set on the prefab, so the clone made next is removed after one
		// second.
		Prefab("CameraShaking", typeof(ShakeController)).GetComponent<ShakeController>().destroyTime = 1f;
		Object.Instantiate(Resources.Load("CameraShaking"));
		// At 0.5 s the shake is still running and the camera has moved.
		Host.Run(0.5f);
		Assert.NotNull(GameObject.Find("CameraShaking(Clone)"));
		Assert.NotEqual(new Vector3(0, 1, -10), cam.transform.localPosition);
		// By 1.02 s the shake is gone and the camera is back at its starting position.
		Host.Run(0.52f);
		Assert.Null(GameObject.Find("CameraShaking(Clone)"));
		Assert.Equal(new Vector3(0, 1, -10), cam.transform.localPosition);
		Assert.Empty(Host.Exceptions);
	}
}
