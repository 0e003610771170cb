using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine behaviour the game's scripts rest on.
public class EngineTests : TestScene
{
	public class Recorder : MonoBehaviour
	{
		public static List<string> calls = new List<string>();
		public GameObject child;
		public Transform outside;
		public List<GameObject> list = new List<GameObject>();
		public string reply;
		void Awake() { calls.Add("Awake"); }
		void OnEnable() { calls.Add("OnEnable"); }
		void Start() { calls.Add("Start"); }
		void Update() { calls.Add("Update"); }
		void OnDisable() { calls.Add("OnDisable"); }
		void OnDestroy() { calls.Add("OnDestroy"); }
		void Ping() { calls.Add("Ping"); }
		public IEnumerator Timed() { float t = 0; while (t < 1f) { t += Time.deltaTime; yield return 0; } calls.Add("Timed"); }
		public IEnumerator Post(string url, WWWForm form) { var www = new WWW(url, form); calls.Add("Sent"); yield return www; reply = www.error ?? www.text; }
	}

	public EngineTests() { Recorder.calls = new List<string>(); }

	List<string> Calls() { var c = Recorder.calls; Recorder.calls = new List<string>(); return c; }

	// ---- lifecycle ----
	[Fact]
	public void AwakeAndOnEnableComeAtOnceAndStartOnceBeforeTheFirstUpdate()
	{
		var g = Make("A", typeof(Recorder));
		Assert.Equal(new[] { "Awake", "OnEnable" }, Calls());
		Host.Step(); Host.Step();
		Assert.Equal(new[] { "Start", "Update", "Update" }, Calls());
		g.SetActive(false); g.SetActive(true); Host.Step();
		Assert.Equal(new[] { "OnDisable", "OnEnable", "Update" }, Calls());
		Object.Destroy(g);
		Assert.True(g != null);
		Host.Step();
		Assert.Equal(new[] { "Update", "OnDisable", "OnDestroy" }, Calls());
		Assert.True(g == null);
	}

	[Fact]
	public void ScriptOnAnInactiveObjectWakesWhenActivated()
	{
		var g = Make("Panel");
		g.SetActive(false);
		g.AddComponent<Recorder>();
		Host.Step();
		Assert.Empty(Calls());
		g.SetActive(true);
		Host.Step();
		Assert.Equal(new[] { "Awake", "OnEnable", "Start", "Update" }, Calls());
	}

	// ---- Find and the scene graph ----
	[Fact]
	public void FindTakesNamesAndPathsAndSkipsInactiveObjects()
	{
		var label = Make("UI/Panel/Label");
		Assert.Same(label, GameObject.Find("Label"));
		Assert.Same(label, GameObject.Find("UI/Panel/Label"));
		Assert.Same(label, GameObject.Find("/UI/Panel/Label"));
		Assert.Null(GameObject.Find("/Panel"));
		Assert.Null(GameObject.Find("Panel/Nope"));
		GameObject.Find("Panel").SetActive(false);
		Assert.Null(GameObject.Find("Label"));
		Assert.False(label.activeInHierarchy);
		Assert.Same(label.transform, GameObject.Find("UI").transform.FindChild("Panel/Label"));
	}

	[Fact]
	public void ChildWorldPositionFollowsParentOffsetAndScale()
	{
		var child = Make("Parent/Child");
		var parent = child.transform.parent;
		parent.position = new Vector3(10, 0, 0);
		parent.localScale = new Vector3(2, 2, 2);
		child.transform.localPosition = new Vector3(1, 1, 0);
		Assert.Equal(new Vector3(12, 2, 0), child.transform.position);
		child.transform.parent = null;	// re-parenting keeps the world position
		Assert.Equal(new Vector3(12, 2, 0), child.transform.localPosition);
	}

	// ---- Instantiate ----
	[Fact]
	public void InstantiateNamesTheCloneAndPointsInnerReferencesAtIt()
	{
		var outside = Make("Outside");
		var prefab = Prefab("Ships/Ship", typeof(Recorder));
		var hull = Make(prefab, "Hull");
		var rec = prefab.GetComponent<Recorder>();
		rec.child = hull; rec.outside = outside.transform; rec.list.Add(hull);
		Assert.Null(GameObject.Find("Ship"));
		Assert.Empty(Calls());

		var clone = (GameObject)Object.Instantiate(Resources.Load("Ships/Ship"), new Vector3(3, 0, 0), Quaternion.identity);
		var copy = clone.GetComponent<Recorder>();
		Assert.Equal("Ship(Clone)", clone.name);
		Assert.Same(clone, GameObject.Find("Ship(Clone)"));
		Assert.Equal(new Vector3(3, 0, 0), clone.transform.position);
		Assert.Same(clone.transform.FindChild("Hull").gameObject, copy.child);
		Assert.Same(copy.child, copy.list[0]);
		Assert.NotSame(rec.list, copy.list);
		Assert.Same(outside.transform, copy.outside);
		Assert.Same(hull, rec.child);
		Assert.Equal(new[] { "Awake", "OnEnable" }, Calls());
		Host.Step();
		Assert.Equal(new[] { "Start", "Update" }, Calls());
	}

	// ---- Destroy ----
	[Fact]
	public void DestroyHappensAtTheEndOfTheFrameOrAfterTheDelay()
	{
		var rock = Make("Rock", typeof(Motion_Left));	// moves left and destroys itself past x = -5
		Host.Run(0.2f);
		Assert.Equal(-0.39f, rock.transform.position.x, 3);
		rock.transform.position = new Vector3(-6, 0, 0);
		Host.Step();
		Assert.True(rock == null);
		Assert.Null(GameObject.Find("Rock"));

		var cloud = Make("Cloud");
		Object.Destroy(cloud, 1f);
		Host.Run(0.9f);
		Assert.True(cloud != null);
		Time.timeScale = 0f;
		Host.Run(1f);
		Assert.True(cloud != null);
		Time.timeScale = 1f;
		Host.Run(0.2f);
		Assert.True(cloud == null);
	}

	// ---- Invoke and coroutines on scaled time ----
	[Fact]
	public void TimeScaleZeroFreezesInvokesAndTimedCoroutines()
	{
		var rec = Make("A", typeof(Recorder)).GetComponent<Recorder>();
		rec.Invoke("Ping", 0.5f);
		rec.StartCoroutine(rec.Timed());
		Calls();
		Time.timeScale = 0f;
		Host.Run(2f);
		Assert.DoesNotContain("Ping", Calls());
		Time.timeScale = 1f;
		Host.Run(0.6f);
		Assert.Single(Calls(), "Ping");
		Host.Run(0.5f);
		Assert.Contains("Timed", Calls());
	}

	// ---- PlayerPrefs ----
	[Fact]
	public void PlayerPrefsSurviveAReloadFromTheirFile()
	{
		PlayerPrefs.SetInt("Coins", 50);
		PlayerPrefs.SetString("Name", "Ann");
		PlayerPrefs.SetFloat("Volume", 0.5f);
		Host.Reset();
		Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("Ann", PlayerPrefs.GetString("Name"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Volume"));
		Assert.Equal(0, PlayerPrefs.GetInt("Name"));

		var other = PrefsFile + ".other";
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", other);
		Host.Reset();
		Assert.False(PlayerPrefs.HasKey("Coins"));
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
	}

	// ---- WWW through GAME_SERVER ----
	[Fact]
	public void FormPostGoesToTheGameServerAndTheCoroutineWaitsForTheReply()
	{
		var port = FreePort();
		using var server = new HttpListener();
		server.Prefixes.Add("http://127.0.0.1:" + port + "/");
		server.Start();
		string seen = null;
		var serving = Task.Run(() =>
		{
			var ctx = server.GetContext();
			seen = ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery + " " + new StreamReader(ctx.Request.InputStream).ReadToEnd();
			var body = System.Text.Encoding.UTF8.GetBytes("saved");
			ctx.Response.OutputStream.Write(body, 0, body.Length);
			ctx.Response.Close();
		});
		Environment.SetEnvironmentVariable("GAME_SERVER", "127.0.0.1:" + port);
		try
		{
			var rec = Make("Net", typeof(Recorder)).GetComponent<Recorder>();
			var form = new WWWForm();
			form.AddField("name", "Ann B");
			form.AddField("score", 12);
			rec.StartCoroutine(rec.Post("http://scores.example/game/index.php?action=save", form));
			Assert.Null(rec.reply);
			for (int i = 0; i < 300 && rec.reply == null; i++) { Host.Step(); Thread.Sleep(10); }
			Assert.Equal("saved", rec.reply);
			Assert.Equal("POST /game/index.php?action=save name=Ann+B&score=12", seen);
		}
		finally { Environment.SetEnvironmentVariable("GAME_SERVER", null); }
	}

	static int FreePort()
	{
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	// ---- triggers ----
	[Fact]
	public void OverlappingCollidersSendOnTriggerEnterOnce()
	{
		Make("Hand", typeof(MyChallengesScript), typeof(BoxCollider));
		var rock = Make("Rock", typeof(BoxCollider));
		rock.GetComponent<BoxCollider>().isTrigger = true;
		rock.transform.position = new Vector3(3, 0, 0);
		Host.Step();
		rock.transform.position = new Vector3(0.5f, 0, 0);
		Host.Step(); Host.Step();
		Assert.Single(Host.Logs, "in col:Rock");
	}
}
