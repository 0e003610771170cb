/*
 * Drives the game's social scripts through TestScene's Host loop against the server fixture. Each
 * test builds the objects and prefabs a script looks up with Make, Prefab and Row, calls a button
 * handler directly, then steps frames until the server's reply shows up in labels, logs or
 * PlayerPrefs. Sign-in, the friends list and the server address come from environment settings, so
 * a test switches users by setting FB_USER and calling FB.Login or CallFBLogin again. The
 * constructor points GAME_SERVER at the fixture and clears run times, and Dispose clears the three
 * settings so one test's user or friends cannot reach the next.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The social side (sign-in, leaderboards, challenges, invites, coin purchase, share, analytics, ads,
// language, debug screens), run through the game's scripts against the server stand-in on 127.0.0.1.
public class SocialTests : TestScene, IClassFixture<ServerFixture>
{
	/// <summary>
	/// The fixture is shared by every test in the class through IClassFixture, so its one server
	/// keeps the users, scores and challenges that all these tests register.
	/// </summary>
	public SocialTests(ServerFixture server)
	{
		// The game's request code reads this for its server address. The dropping-server test
		// below overrides it with its own port.
		Environment.SetEnvironmentVariable("GAME_SERVER", server.Address);
		homeScreenScript.NewRun();	// no times left from another test's run
	}

	public override void Dispose()
	{
		// The settings are cleared before base teardown so that a later test starts signed out,
		// with no friends and with the default server.
		foreach (var setting in new[] { "GAME_SERVER", "FB_USER", "FB_FRIENDS" }) Environment.SetEnvironmentVariable(setting, null);
		base.Dispose();
	}

	// ---- helpers ----

	// Runs frames, letting the server's replies arrive, until done() holds (at most 10 s of real time).
	static void RunUntil(Func<bool> done)
	{
		// Each pass steps one frame and then sleeps 3 ms, so replies that arrive in real time get
		// a chance to land. The loop stops as soon as done() holds.
		for (var wait = Stopwatch.StartNew(); !done() && wait.Elapsed.TotalSeconds < 10; Thread.Sleep(3)) Host.Step();
		// Checked again after the loop so a timeout fails here. The message carries the last 40
		// log lines to show how far the flow got.
		Assert.True(done(), string.Join("\n", Host.Logs.TakeLast(40)));
		// An exception raised by any game script during the stepped frames fails the test even
		// when the wait itself succeeded.
		Assert.Empty(Host.Exceptions);
	}

	/// <summary>
	/// Uses a prefix match because several logs append a variable part, such as a device id or an
	/// error text, after a fixed start.
	/// </summary>
	static bool Logged(string start) => Host.Logs.Exists(l => l.StartsWith(start));

	// The texts of the labels under an object, in order ("name,time,name,time" for a grid of rows).
	static string Texts(string path) => string.Join(",", GameObject.Find(path).transform.GetComponentsInChildren<UILabel>().Select(l => l.text));

	/// <summary>
	/// GameObject.Find returns null for a missing path, so a wrong path throws here instead of
	/// yielding a null label.
	/// </summary>
	static UILabel Label(string path) => GameObject.Find(path).GetComponent<UILabel>();

	// A prefab with a picture and the named labels (a list row, or a pop-up with "Label").
	static GameObject Row(string resource, params string[] labels)
	{
		// The picture component goes on the prefab root first, and then each named label is made
		// as a child of it.
		var row = Prefab(resource, typeof(UITexture));
		foreach (var l in labels) Make(row, l, typeof(UILabel));
		return row;
	}

	// Instantiates a screen under the home camera, as the game's buttons do.
	static GameObject Open(string resource)
	{
		// Resources.Load returns an Object, hence the cast. Instantiating gives the "(Clone)" name
		// that the assertions search for.
		var panel = (GameObject)Object.Instantiate(Resources.Load(resource));
		// Parented under HomeScreenUI/Camera, which is where the game's own screens sit and where
		// the tests' paths look.
		panel.transform.parent = Make("HomeScreenUI/Camera").transform;
		return panel;
	}

	static void Invite(challangesPanel panel, int friends)
	{
		// Builds a comma list such as "friend1,friend2,friend3" for friends = 3. The panel's
		// send_request counts these names as the invites sent in one go.
		Environment.SetEnvironmentVariable("FB_FRIENDS", string.Join(",", Enumerable.Range(1, friends).Select(i => "friend" + i)));
		panel.send_request();
	}

	// Home → Challenge opens the connect panel (Fb_login); its Start probes the server and registers with GCM.
	static Fb_login ConnectPanel()
	{
		// These are the ConnectivityTest on API and the popup prefab that the connect panel's
		// Start and its messages look up.
		Make("API", typeof(ConnectivityTest));
		Row("popup", "Label");
		Prefab("fbConnect_Panel", typeof(Fb_login));
		// ChallengeMode is the home button's handler, so the game itself instantiates the connect
		// panel.
		Make("HomeScreenUI/Camera/HomePanel", typeof(homeScreenScript)).GetComponent<homeScreenScript>().ChallengeMode();
		// Two frames, so the new panel has run Start before it is returned.
		Host.Step(); Host.Step();
		return GameObject.Find("fbConnect_Panel(Clone)").GetComponent<Fb_login>();
	}

	// Signs the user in and registers with the server; returns the token saved.
	static string SignIn(string user)
	{
		// The run times are cleared again because SignIn is also called partway through a test,
		// after an earlier run.
		homeScreenScript.NewRun();
		Environment.SetEnvironmentVariable("FB_USER", user);
		ConnectPanel().CallFBLogin();
		// A successful login ends with the challenge screen instantiated, so waiting on it also
		// waits for the server's registration reply.
		RunUntil(() => GameObject.Find("Challanges_Pannel(Clone)") != null);
		Host.Step();	// the screen's Start
		return PlayerPrefs.GetString("userToken");
	}

	// The game-over panel of a run in the given mode, with what its OnEnable and Start look up.
	static Gameover_script GameOver(int mode)
	{
		// This static picks which result Gameover_script posts. The tests use 0 for classic, 1 for
		// levels and 2 for challenges.
		homeScreenScript.Mode = mode;
		Make("API", typeof(ConnectivityTest));
		Make("life1/life1on", typeof(UISprite));
		foreach (var button in new[] { "homeBtn", "replayBtn", "storeBtn", "leaderBoardBtn" }) Make(button);
		Row("popupInvite", "Label");
		Make("Camera/popupPanel");
		// Created last, so every object that its OnEnable and Start find already exists when the
		// component is added.
		return Make("GamePlayUI/GameOver", typeof(Gameover_script)).GetComponent<Gameover_script>();
	}

	// A finished run's game over: Start sends its result; waits for the server's reply.
	static void SendResult(int mode)
	{
		// Reset first, so the game-over objects of a previous result are gone and only one
		// Gameover_script sends.
		Host.Reset();
		GameOver(mode);
		// Waits for the log line that starts with gameoverf, which appears once the server has
		// answered the post.
		RunUntil(() => Logged("gameoverf"));
	}

	// Challanges_Pannel and the prefabs it instantiates.
	static void ChallengePrefabs()
	{
		// The panel's children sit at the paths challangesPanel looks up. The start button's
		// sprite is what the challenge test reads to see it enabled.
		var panel = Prefab("Challanges_Pannel", typeof(challangesPanel));
		Make(panel, "RestPlayers/Scroll View");
		Make(panel, "startChallange_button", typeof(UIImageButton), typeof(BoxCollider));
		Make(panel, "startChallange_button/Sprite", typeof(UISprite));
		Prefab("Grid_Level", typeof(UIGrid));
		// Each friend row gets challenge_player, whose checkmark selects that friend for the
		// challenge.
		Row("challange_player", "Name").AddComponent<challenge_player>();
		Row("popupInvite", "Label");
		Make("Panel");
	}

	// myChallanges_Pannel and its rows.
	static void MyChallengePrefabs()
	{
		var panel = Prefab("myChallanges_Pannel", typeof(myChallangesScript));
		Make(panel, "RestPlayers/Scroll View");
		Make(panel, "completedPlayers/Scroll View");
		Prefab("Grid_Level", typeof(UIGrid));
		Prefab("Grid_challangeComplete", typeof(UIGrid));
		// Open challenges are listed as Name and Score rows that carry myChallangePlayer, whose
		// acceptChallange starts the run.
		Row("myChallengePlayer", "Name", "Score").AddComponent<myChallangePlayer>();
		// A completed challenge row shows both sides: the host's name and time, then the player's,
		// each with a picture.
		var done = Row("challangeCompletPlayer", "Name", "Score", "YourName", "YourScore");
		Make(done, "Sprite/Texture2", typeof(UITexture));
		Make(done, "YourSprite/Texture", typeof(UITexture));
	}

	// ---- tests ----

	[Fact]
	public void FacebookLoginRegistersWithTheServerAndSavesTheToken()
	{
		ConnectPanel().CallFBLogin();	// FB_USER unset: the player cancels
		// The cancel path shows its message in the popup and saves no token.
		Assert.Equal("LOGIN CANCELLED", Label("popup(Clone)/Label").text);
		Assert.Equal("", PlayerPrefs.GetString("userToken"));

		Environment.SetEnvironmentVariable("FB_USER", "lena:Lena");
		// The same connect panel is reused, because a cancelled login leaves it open.
		GameObject.Find("fbConnect_Panel(Clone)").GetComponent<Fb_login>().CallFBLogin();
		RunUntil(() => GameObject.Find("HomeScreenUI/Camera/Challanges_Pannel(Clone)") != null);
		// The token saved is 32 lowercase hex characters. A successful login also removes the
		// connect panel.
		Assert.Matches("^[0-9a-f]{32}$", PlayerPrefs.GetString("userToken"));
		Assert.Null(GameObject.Find("fbConnect_Panel(Clone)"));
		Assert.Contains("lena", Host.Logs);	// the user name the server gave back
		Assert.True(Logged("yes it is working!!! local-gcm-"));	// GCM's id was sent as device_token
	}

	[Fact]
	public void PostedScoresFillTheClassicAndLevelsLeaderboardsBestFirst()
	{
		// Three players each post a classic time and a level 1 time. The two boards rank them in
		// different orders, so the test passes only if each board sorts its own scores.
		foreach (var (user, classic, level1) in new[] { ("ann", 30.5f, 12.25f), ("bob", 45.25f, 8f), ("cid", 20f, 15.5f) })
		{
			Host.Reset();
			SignIn(user + ":" + user);
			LevelSelect_Script.levelNum = 1;
			// Only the current mode's time is set, and the other one is zeroed so that a leftover
			// value cannot be posted to the wrong board.
			Player_Motion.timeClassic = classic; Player_Motion.time = 0;
			SendResult(0);
			Player_Motion.timeClassic = 0; Player_Motion.time = level1;
			SendResult(1);
		}

		Host.Reset();
		Make("API", typeof(ConnectivityTest));
		Make("Panel");
		Row("popupInvite", "Label");
		Row("Player1", "Name", "Score"); Row("Player2", "Name", "Score");
		const string board = "HomeScreenUI/Camera/leaderBoard_panel(Clone)";
		Make(board + "/RestPlayers/Scroll View/Grid", typeof(UIGrid));
		Make(board + "/topThreePlayers", typeof(UIGrid));
		// leaderBoardClassic is added last, after its two grids and its row prefabs exist, because
		// it fills both grids with the rows it instantiates.
		Make(board, typeof(leaderBoardClassic));
		// Both grids list all three players in this order, which puts the longest time first:
		// 45.25 > 30.5 > 20.
		const string best = "bob,45.25,ann,30.5,cid,20";
		RunUntil(() => Texts(board + "/topThreePlayers") == best && Texts(board + "/RestPlayers/Scroll View/Grid") == best);

		Host.Reset();
		Make("API", typeof(ConnectivityTest));
		Make("Panel");
		Prefab("Grid_Level", typeof(UIGrid));
		Prefab("topThreePlayers2", typeof(UIGrid), typeof(leaderbordLevelsGrids));
		Row("player1", "Name", "Score"); Row("Player2", "Name", "Score");
		const string levels = "HomeScreenUI/Camera/leaderBoard_panel_levels(Clone)";
		Make(levels + "/RestPlayers/Scroll View");
		// These are the seven level buttons that leaderBoardLevels looks up, each with the sprite
		// it swaps to mark the chosen level.
		for (int i = 1; i <= 7; i++)
		{
			Make(levels + "/level_" + i, typeof(UIImageButton), typeof(BoxCollider));
			Make(levels + "/level_" + i + "/Sprite", typeof(UISprite));
		}
		Make(levels, typeof(leaderBoardLevels));
		// The level 1 board also ranks the longest time first: 15.5 > 12.25 > 8.
		const string best1 = "cid,15.5,ann,12.25,bob,8";
		RunUntil(() => GameObject.Find("topThreePlayers2(Clone)") != null && Texts("topThreePlayers2(Clone)") == best1 && Texts(levels + "/RestPlayers/Scroll View/Grid_Level(Clone)") == best1);
		// On open, the first level's button carries the selected sprite.
		Assert.Equal("level_stage1_btn2", GameObject.Find("level_1").GetComponentInChildren<UISprite>().spriteName);
	}

	[Fact]
	public void ChallengeSentToAFriendIsAcceptedCompletedAndListedWithTheWinner()
	{
		SignIn("bea:Bea");	// the friend is registered
		Host.Reset();
		ChallengePrefabs();
		SignIn("hal:Hal");	// the host signs in; Fb_login opens the challenge screen, which lists registered friends
		// The friend's row arrives only after the server returns the friends list, so the test
		// waits for a row whose Name reads the friend.
		RunUntil(() => GameObject.Find("Challanges_Pannel(Clone)").transform.GetComponentsInChildren<challenge_player>().Any(r => r.transform.FindChild("Name").GetComponent<UILabel>().text == "bea"));
		var friend = GameObject.Find("Challanges_Pannel(Clone)").transform.GetComponentsInChildren<challenge_player>().First(r => r.transform.FindChild("Name").GetComponent<UILabel>().text == "bea");
		Host.Step();
		friend.checkmark(); friend.checkmark();
		// After the friend is checked, the start button's sprite reads on.
		Assert.Equal("start_challenge_on", GameObject.Find("startChallange_button/Sprite").GetComponent<UISprite>().spriteName);
		GameObject.Find("Challanges_Pannel(Clone)").GetComponent<challangesPanel>().startButton();
		Host.Step();
		// Starting a challenge brings up the mountain gameplay UI.
		Assert.NotNull(GameObject.Find("MountainGamePlayUI"));
		// 0 makes the next game over send a new challenge rather than answer one.
		myChallangePlayer.mychallangeCheck = 0;
		Player_Motion.timeChallenge = 12.5f;
		SendResult(2);	// sendChallengeUsingAccesstoken

		Host.Reset();
		ChallengePrefabs();
		MyChallengePrefabs();
		SignIn("bea:Bea");
		GameObject.Find("Challanges_Pannel(Clone)").GetComponent<challangesPanel>().myChallanges();
		// The open challenges grid sits inside the scroll view of myChallanges_Pannel.
		const string open = "myChallanges_Pannel(Clone)/RestPlayers/Scroll View/Grid_Level(Clone)";
		// The open row lists the host and his posted time of 12.5.
		RunUntil(() => GameObject.Find(open) != null && Texts(open) == "hal,12.5");
		// Rows are named by their index, so /0 is the first open challenge.
		GameObject.Find(open + "/0").GetComponent<myChallangePlayer>().acceptChallange();
		Host.Step();
		// Accepting keeps the host's time as a string, and the game over compares it with the
		// friend's run.
		Assert.Equal("12.5", myChallangePlayer.friendtime);
		Assert.NotNull(GameObject.Find("MountainGamePlayUI"));
		Player_Motion.timeChallenge = 12.8f;	// beats the host by less than a second
		SendResult(2);	// completionGame
		// yes is logged when the friend's time beats the host's.
		Assert.Contains("yes", Host.Logs);

		Host.Reset();
		MyChallengePrefabs();
		Open("myChallanges_Pannel");
		const string done = "Grid_challangeComplete(Clone)/0";
		// A completed row reads the host's name and time, then the player's name and time.
		RunUntil(() => GameObject.Find(done) != null && Texts(done) == "hal,12.5,bea,12.8");
		// The winner's name turns green and the loser's red. The colours are given as 0 to 255
		// channel values scaled to 0..1. Here the player's 12.8 beat the host's 12.5.
		Color green = new Color(78f / 255f, 221f / 255f, 33f / 255f, 1f), red = new Color(249f / 255f, 15f / 255f, 16f / 255f, 1f);
		Assert.Equal(green, Label(done + "/YourName").color);
		Assert.Equal(red, Label(done + "/Name").color);
		GameObject.Find("myChallanges_Pannel(Clone)").GetComponent<myChallangesScript>().home();
		Host.Step();
		Open("myChallanges_Pannel");	// reopened: each result is listed once
		RunUntil(() => GameObject.Find(done) != null && Texts(done) == "hal,12.5,bea,12.8");
		// completedChallanges holds one entry even though the list was fetched on both opens.
		Assert.Single(GameObject.Find("myChallanges_Pannel(Clone)").GetComponent<myChallangesScript>().completedChallanges);
	}

	// Gameover_script compares the run with the host's time as floats: 12.2 does not beat "12.5".
	[Theory]
	[InlineData(12.8f, "yes")]
	[InlineData(12.2f, "no")]
	public void ChallengeRunBeatsTheHostOnlyWithALongerTime(float run, string beaten)
	{
		// 1, together with a game id and the host's time as a string, puts Gameover_script on the
		// path that answers an accepted challenge.
		myChallangePlayer.mychallangeCheck = 1; myChallangePlayer.gameid = "0"; myChallangePlayer.friendtime = "12.5";
		Player_Motion.timeChallenge = run;
		GameOver(2);
		// One frame for Start, which compares the two times and logs yes or no.
		Host.Step();
		Assert.Contains(beaten, Host.Logs);
		// The flag is cleared after use, so the next game over sends a new challenge instead.
		Assert.Equal(0, myChallangePlayer.mychallangeCheck);
	}

	// A server that takes each connection and drops it: the socket checks pass, every request fails with an empty body.
	[Fact]
	public void AFailedLeaderboardOrChallengesRequestShowsTheNetworkPopup()
	{
		// Port 0 lets the system pick a free port, which is read back from LocalEndpoint below.
		var dropping = new TcpListener(IPAddress.Loopback, 0);
		dropping.Start();
		// Accepts on a background task and closes each connection at once, so a request connects
		// but gets no reply.
		Task.Run(() => { while (true) dropping.AcceptTcpClient().Close(); });
		Environment.SetEnvironmentVariable("GAME_SERVER", "127.0.0.1:" + ((IPEndPoint)dropping.LocalEndpoint).Port);
		Environment.SetEnvironmentVariable("FB_USER", null);
		FB.Login();
		Row("popupInternet", "Label");
		Make("Panel");
		leaderBoardLevels.level = "1";
		// The levels grid is made under its clone name with level 1 chosen through the static, as
		// the levels board would make it.
		Make("topThreePlayers2(Clone)", typeof(leaderbordLevelsGrids));
		RunUntil(() => Logged("WWW Error: "));
		// More than 10 s of game time passes before the popup text is checked. The challenges case
		// below runs past 12 s.
		Host.Run(10.1f);
		Assert.Equal("Network error Please try again later", Texts("Panel"));

		Host.Reset();
		Environment.SetEnvironmentVariable("FB_USER", "ann:Ann");
		FB.Login();
		Row("popupInternet", "Label");
		Make("Panel");
		MyChallengePrefabs();
		// Signed in this time, so the challenges panel sends its request, which the dropping
		// server fails.
		Open("myChallanges_Pannel");
		RunUntil(() => Logged("error :"));
		Host.Run(12.1f);
		Assert.Equal("Network error Please try again later", Texts("Panel"));
		Assert.Empty(Host.Exceptions);
		// The listener is stopped only after every check has run.
		dropping.Stop();
	}

	[Fact]
	public void EveryTwentyInvitesGiveTheNextPowerUpOfTheCycle()
	{
		Environment.SetEnvironmentVariable("FB_USER", null);
		FB.Login();	// signed out: the panel asks the server nothing
		ChallengePrefabs();
		Open("Challanges_Pannel");
		Host.Step();
		var panel = GameObject.Find("Challanges_Pannel(Clone)").GetComponent<challangesPanel>();
		// The array order is the reward cycle, and previousPower indexes it from 1: 1 is SH3, 2 is
		// TB3, 3 is SH5, 4 is TB5 and 5 is QR.
		string[] powers = { "SH3", "TB3", "SH5", "TB5", "QR" };
		// Reads the five counts in cycle order, then the next reward's index and the invites left
		// over below 20.
		string Stock() => string.Join(",", powers.Select(PlayerPrefs.GetInt)) + " next " + PlayerPrefs.GetInt("previousPower") + " invites " + PlayerPrefs.GetInt("invite");

		Invite(panel, 15);
		Assert.Equal("0,0,0,0,0 next 1 invites 15", Stock());
		Invite(panel, 10);
		// 15 + 10 = 25 crosses 20 once, so SH3 gains 1, 5 invites are left over and the next
		// reward is 2.
		Assert.Equal("1,0,0,0,0 next 2 invites 5", Stock());
		Assert.Contains("You Recieved 1 powerup", Texts("Panel"));
		Invite(panel, 3);	// under 20 again: nothing more
		Assert.Equal("1,0,0,0,0 next 2 invites 8", Stock());
		Invite(panel, 32);	// 40: two, from TB3 on
		// 8 + 32 = 40 gives two rewards, TB3 and SH5, so the next is 4 and nothing is left over.
		Assert.Equal("1,1,1,0,0 next 4 invites 0", Stock());
		Assert.Contains("You Recieved 2 powerups", Texts("Panel"));
		Invite(panel, 80);	// past QR the cycle starts again at SH3
		// 80 gives four rewards: TB5 and QR, then SH3 and TB3 again, so the next reward is 3.
		Assert.Equal("2,2,1,1,1 next 3 invites 0", Stock());
		Assert.Contains("You Recieved 4 powerups", Texts("Panel"));
		Invite(panel, 40);
		Invite(panel, 20);	// QR, then SH3 is next
		// The 40 gives SH5 and TB5, and the 20 gives QR and wraps the next reward back to 1.
		Assert.Equal("2,2,2,2,2 next 1 invites 0", Stock());
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void CoinPackFailsUnpaidAndAddsItsCoinsEncodedWhenPaid()
	{
		PlayerPrefs.SetInt("TB3", 0); PlayerPrefs.SetInt("Goggle3", 0);	// not a first run
		// The balance is seeded through EncryptionHandler64, the same encoding the store reads.
		PlayerPrefs.SetString("Coins", EncryptionHandler64.Encrypt("40"));
		Row("popup", "Label");
		// Builds the coin pack prefabs with StoreTests' helper, so both classes use one layout.
		StoreTests.CoinsTab();
		const string store = "HomeScreenUI/Camera/StorePanel(Clone)";
		Make(store + "/Center/RemainingCoins", typeof(UILabel));
		Make(store + "/Menu");
		// All four scripts sit on one object, as they do on the store prefab.
		// GoogleIABEventListener takes the purchase results.
		Make(store, typeof(StoreDataControl), typeof(StoreDetails), typeof(StoreAssetsPurchase), typeof(GoogleIABEventListener));
		// Two frames, so the Start methods have read the balance and shown it.
		Host.Step(); Host.Step();
		Assert.Equal("40", Label(store + "/Center/RemainingCoins").text);

		// Coin100 picks the 100-coin pack and shows its price.
		GameObject.Find("Coins").GetComponent<StoreCoinsMenu>().Coin100();
		Assert.Equal("1.99", Label("CoinsDisplay/Price").text);
		var buy = GameObject.Find(store).GetComponent<StoreAssetsPurchase>();
		buy.BuyCoins();
		// The wait message shows at once, and the result replaces it a couple of frames later.
		Assert.Equal("PLEASE WAIT...", Label("popup(Clone)/Label").text);
		Host.Step(); Host.Step();
		Assert.Equal("PURCHASE FAILED", Label("popup(Clone)/Label").text);
		// An unpaid attempt leaves the balance at 40.
		Assert.Equal(40, EncryptionHandler64.Decrypt(PlayerPrefs.GetString("Coins")));

		Host.Run(2f);
		// The next purchase is marked paid, so the listener credits 100 coins: 40 + 100 = 140.
		GoogleIAB.payNextPurchaseForTest();
		buy.BuyCoins();
		Host.Run(0.1f);
		Assert.Equal("PURCHASE SUCCESSFUL", Label("popup(Clone)/Label").text);
		Assert.Equal("140", Label(store + "/Center/RemainingCoins").text);
		// The stored string is not the plain number, yet it decodes to 140.
		Assert.NotEqual("140", PlayerPrefs.GetString("Coins"));
		Assert.Equal(140, EncryptionHandler64.Decrypt(PlayerPrefs.GetString("Coins")));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ShareAnalyticsAndAdsReachTheirPlugIns()
	{
		// main starts a session with one key, and StartFlurrysession with the Android key.
		Make("Main", typeof(main));
		var session = Make("Session", typeof(StartFlurrysession));
		Host.Step();
		Host.SendApplicationPause(true);
		Host.SendApplicationPause(false);	// back from the background: a new session
		Object.Destroy(GameObject.Find("Main"));
		Host.Step();
		Assert.Contains("Flurry onStartSession YOUR_FLURRY_API_KEY", Host.Logs);
		// The Android-key session starts twice, once at start and again after the resume. Two
		// end-of-session logs come from the pause and from destroying Main.
		Assert.Equal(2, Host.Logs.Count(l => l == "Flurry onStartSession YOUR_FLURRY_ANDROID_API_KEY"));
		Assert.Equal(2, Host.Logs.Count(l => l == "Flurry onEndSession"));

		Environment.SetEnvironmentVariable("FB_USER", null);
		FB.Login();
		Player_Motion.timeClassic = 30.46f;
		var gameOver = GameOver(0);
		gameOver.FbBtnPressed();
		// Signed out, the share button shows the login prompt instead of sharing.
		Assert.Equal("PLEASE LOGIN FIRST", Texts("Camera/popupPanel"));
		Environment.SetEnvironmentVariable("FB_USER", "sam:Sam");
		FB.Login();
		gameOver.FbBtnPressed();
		// The popup panel keeps both messages, in order.
		Assert.Equal("PLEASE LOGIN FIRST,SHARE SUCCESSFULL", Texts("Camera/popupPanel"));
		// The shared text carries the classic time to one decimal, so 30.46 becomes 30.5.
		Assert.True(Logged("AndroidJavaClass com.example.facebookactivity.fbactivity.StaticMethod(30.5s in Classic Mode, http://media.superjet.example/"));
		Assert.Contains("Flurry logEvent FB Activity Called", Host.Logs);

		// Each re-enable runs OnEnable again as a new game over. No interstitial shows on games 1
		// to 3, and the fourth shows exactly one.
		for (int run = 2; run <= 4; run++)
		{
			Assert.DoesNotContain("Chartboost showInterstitial Default", Host.Logs);
			gameOver.gameObject.SetActive(false); gameOver.gameObject.SetActive(true);
		}
		Assert.Single(Host.Logs, "Chartboost showInterstitial Default");
		Assert.Contains("Flurry logEvent Ads", Host.Logs);
		Assert.Contains("Chartboost init YOUR_CHARTBOOST_APP_ID", Host.Logs);
	}

	[Fact]
	public void ChoosingALanguageMakesItCurrent()
	{
		var localization = Make("Localization", typeof(Localization)).GetComponent<Localization>();
		// Only the asset names are used, and they become the list's language names.
		localization.languages = new[] { new TextAsset { name = "English" }, new TextAsset { name = "French" } };
		// LanguageSelection fills this popup list from Localization on its Start.
		var list = Make("Language", typeof(LanguageSelection)).GetComponent<UIPopupList>();
		Host.Step();
		Assert.Equal(new[] { "English", "French" }, list.items);
		Assert.Equal("English", list.value);
		list.value = "French";	// the player picks an item
		// Setting the value fires the list's change callback, which LanguageSelection uses to
		// switch Localization.
		Assert.Equal("French", Localization.instance.currentLanguage);
	}

	[Fact]
	public void ConnectivityScreenButtonsCheckTheServerAndLogTheResult()
	{
		// TestConnection draws GUI buttons, and Host.PressGuiButton presses one by its caption.
		Make("Debug", typeof(TestConnection));
		string server = Environment.GetEnvironmentVariable("GAME_SERVER");
		// The stream check logs an http URL with a trailing slash, while the two socket checks log
		// the bare host:port.
		foreach (var (button, result) in new[] { ("Check Via Stream", "Connection via stream to http://" + server + "/ True"),
			("Check Via TCP Socket", "Connection via TCP socket to " + server + " True"), ("Check Via TCPClient", "Connection via TcpClient to " + server + " True") })
		{
			Host.PressGuiButton(button);
			Host.Step();
			Assert.Contains(result, Host.Logs);
		}
		Assert.Contains("True", Host.Logs);	// the stream check's own log of its result
	}

	[Fact]
	public void GcmSampleScreenShowsItsLabelAndBackLoadsTheMainScene()
	{
		// SubScene draws a GUI label and a Back button.
		Make("GcmSample", typeof(SubScene));
		Host.Step();
		Assert.Contains("GCM can be received even when Application.LoadLevel is called", Host.GuiLabels);
		Host.PressGuiButton("Back");
		Host.Step();
		Assert.Contains("LoadLevel: MainScene", Host.Logs);
		// Loading MainScene removes this object.
		Assert.Null(GameObject.Find("GcmSample"));
	}
}
