/*
 * Fills two leaderboard displays for the level in leaderBoardLevels.level: a row of up to three
 * global top players and a grid of up to ten friends. Start finds both grids by name and probes
 * connectivity with a TCP check. If connected, it starts the global request and, with a Facebook
 * session, the friends request; otherwise it shows a no-internet popup. Each request runs as a
 * coroutine that parses the MiniJSON reply into leaderboard records, instantiates a prefab row per
 * record and waits for each avatar download before making the next row. A delayed popupInternet
 * call per request shows a network-error popup and sets showData false if no response has arrived
 * by then, so a later reply is not drawn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class leaderbordLevelsGrids : MonoBehaviour {

	private GameObject MCamera;
	private GameObject grid;
	private GameObject player;
	private GameObject player2;
	private GameObject globalTopThreeGrid;
	private GameObject topThreeRow;
	private GameObject grid_child;
	/// <summary>
	/// Set false by popupInternet once it shows the error popup. Both coroutines check it after
	/// their request completes, so a reply arriving after the popup builds no rows.
	/// </summary>
	private bool showData = true;
	/// <summary>
	/// Set true by either coroutine on a response without error, which makes popupInternet do
	/// nothing. Nothing in this class sets it back to false.
	/// </summary>
	private bool timeout;
	
	private string baseurl = "https://api.gameserver.example/v1/";
	/// <summary>
	/// Entries from the global reply's top_credits lists, in reply order; only the first three are
	/// drawn.
	/// </summary>
	private List<leaderboard> globalLeaderboard = new List<leaderboard> ();
	/// <summary>
	/// Entries from the global reply's friends lists; they are drawn into the friends grid only
	/// when no Facebook session is active.
	/// </summary>
	private List<leaderboard> globalLeaderboardFriends = new List<leaderboard> ();
	
	private GameObject globalTopThreeGrid1;
	private GameObject grid1;
	/// <summary>
	/// One row of either board. Every field is the ToString of the matching JSON value, so userTime
	/// is shown exactly as the server sent it.
	/// </summary>
	public class leaderboard
	{
		public string userID;
		public string userName;
		public string userImage;
		public string userTime;
	}
	/// <summary>
	/// Filled by leaderbordData from the friends-only reply; at most the first ten are drawn.
	/// </summary>
	private List<leaderboard> fbFriends = new List<leaderboard> ();
	ConnectivityTest _TEST = new ConnectivityTest ();
	/// <summary>
	/// setupGrid must run before the requests because both coroutines read grid and
	/// globalTopThreeGrid when they draw rows.
	/// </summary>
	void Start () {
		setupGrid ();
		_TEST._IP = "203.0.113.10";
		_TEST._port = 80;
		_TEST.CheckConnectionViaTCPSocket ();
		// The global board is requested whenever the check succeeds; the friends board is
		// requested only with a Facebook session.
		if (_TEST.CheckConnectionViaTCPSocket ()) {
			getLeaderBoardGlobal (leaderBoardLevels.level);
				if(FB.IsLoggedIn){
					getLeaderBoardFBFriends (leaderBoardLevels.level);	
				}
		} else {
			popupNoInternet();
		}
		
	}
	void Update () {}

	void setupGrid() 
	{
		// Looks up clones by name, so both grids must already exist in the scene when Start runs;
		// otherwise Find returns null and drawing rows throws.
		grid =GameObject.Find("Grid_Level(Clone)");
		globalTopThreeGrid = GameObject.Find("topThreePlayers2(Clone)");
		
	}

	/// <summary>
	/// Posts the Facebook id and access token, the stored user token, mode 1 and the level, and
	/// does nothing without a Facebook session. leaderbordData handles the reply.
	/// </summary>
	public void getLeaderBoardFBFriends(string levelCalled){
		string url=baseurl+"index.php?action=getLeaderBoardforFbUsers";
		if(FB.IsLoggedIn){
			WWWForm form = new WWWForm();
			form.AddField("fb_id", FB.UserId);
			form.AddField("fb_access_token",FB.AccessToken);
			form.AddField("useraccesstoken",PlayerPrefs.GetString("userToken"));
			form.AddField("mode","1");
			form.AddField("level",levelCalled);
			StartCoroutine(leaderbordData(new WWW (url,form)));
			Debug.Log(form.ToString());
		}
	}
	
	/// <summary>
	/// Expects data: [ { friends: [ {user_id, user_name, user_image, best_time} ] } ], and skips
	/// entries carrying an error key. The 12-second popup timer starts before the request is
	/// awaited.
	/// </summary>
	IEnumerator leaderbordData(WWW request) {
		Invoke("popupInternet",12);
		globalLeaderboardFriends.Clear();
		yield return request;
		// timeout is shared with globalLeaderbordData, so the first response to arrive from either
		// request stops both pending popups; a failed request is no response.
		if(request.error == null) timeout=true;
		// The reply text is compared to "error" as a whole string, and any other text goes to the
		// JSON parser.
		if(request.error == null && request.text != "error" && showData) {
			UIGrid uiGrid = grid.GetComponent <UIGrid> ();
			IDictionary search = (IDictionary)MiniJSON.Json.Deserialize(request.text);
			Debug.Log (request.text);
			IList data = (IList)search["data"];
			foreach(IDictionary insideData in data){
				IList userdata = (IList) insideData["friends"];
				foreach(IDictionary userinfo in userdata){
					if(!userinfo.Contains("error")){
						leaderboard fbfriend =new leaderboard ();
						fbfriend.userID = userinfo["user_id"].ToString();
						fbfriend.userName = userinfo["user_name"].ToString();
						fbfriend.userImage = userinfo["user_image"].ToString();
						fbfriend.userTime = userinfo["best_time"].ToString();
						fbFriends.Add(fbfriend);
					}
					else{
						Debug.Log ("no friends");
					}
				}
				
			}
			
			// Rows stack downward at y = -i * cellHeight, so with cellHeight 100 the third row (i
			// = 2) sits at y = -200. Each avatar download is awaited before the next row is
			// created.
			for(int i=0;i<Mathf.Min(fbFriends.Count,10);i++){
				grid_child = Instantiate (Resources.Load ("player1")) as GameObject;
				grid_child.transform.parent = grid.transform;
				grid_child.transform.localScale = new Vector3 (0.45f, 0.45f, 1);
				grid_child.transform.localPosition = new Vector3 (0f, i * -uiGrid.cellHeight, 0f);
				
				UITexture image =grid_child.GetComponent<UITexture>();
				UILabel name=grid_child.transform.FindChild("Name").GetComponent<UILabel>();
				UILabel score=grid_child.transform.FindChild("Score").GetComponent<UILabel>();
				name.text = fbFriends[i].userName;
				score.text = fbFriends[i].userTime;
				WWW www = new WWW (fbFriends[i].userImage);
				yield return www;
				image.mainTexture = www.texture;  
			}
		}else {
				Debug.Log("WWW Error: no fb friends ");
		}
	}


	
	/// <summary>
	/// Unlike the friends request, this posts no user credentials, only mode 1 and the level.
	/// </summary>
	public void getLeaderBoardGlobal(string Levelcalled){

		Debug.Log ("level values" + Levelcalled);
		string url=baseurl+"index.php?action=getLeaderBoardforGlobalUsers";
		WWWForm form = new WWWForm();
		form.AddField("mode","1");
		form.AddField("level",Levelcalled);
		StartCoroutine(globalLeaderbordData(new WWW (url,form)));
		
	}
	
	/// <summary>
	/// Expects data entries holding top_credits and friends lists with the same four keys. Its
	/// popup timer is 10 seconds, and any occurrence of "error" in the reply text rejects the
	/// reply, not only a whole-text match.
	/// </summary>
	IEnumerator globalLeaderbordData(WWW request) {
		Invoke("popupInternet",10);
		yield return request;
		if(request.error == null) timeout=true;
		Debug.Log (request.text);
		if(request.error == null && !request.text.ToString().Contains("error") && showData) {
			IDictionary search = (IDictionary)MiniJSON.Json.Deserialize(request.text);
			Debug.Log (request.text);
			IList data = (IList)search["data"];
			foreach(IDictionary insideData in data){
				IList userdata = (IList) insideData["top_credits"];
				foreach(IDictionary userinfo in userdata){
					
							leaderboard topFive =new leaderboard ();
							topFive.userID = userinfo["user_id"].ToString();
							topFive.userName = userinfo["user_name"].ToString();
							topFive.userImage = userinfo["user_image"].ToString();
							topFive.userTime = userinfo["best_time"].ToString();
							globalLeaderboard.Add(topFive);
				}
				
				IList userdata1 = (IList) insideData["friends"];
				if(userdata1.Count > 1){
						foreach(IDictionary userinfo in userdata1){
								leaderboard fbfriend =new leaderboard ();
								fbfriend.userID = userinfo["user_id"].ToString();
								fbfriend.userName = userinfo["user_name"].ToString();
								fbfriend.userImage = userinfo["user_image"].ToString();
								fbfriend.userTime = userinfo["best_time"].ToString();
								globalLeaderboardFriends.Add(fbfriend);
						}}
			}
			
			// The top three are laid out left to right at x = i * cellWidth, so with cellWidth 200
			// they land at 0, 200 and 400.
			for(int i=0;i<Mathf.Min(globalLeaderboard.Count,3);i++){
				UIGrid uiGrid = globalTopThreeGrid.GetComponent <UIGrid> ();
				topThreeRow = Instantiate (Resources.Load ("Player2")) as GameObject;
				topThreeRow.transform.parent = globalTopThreeGrid.transform;
				topThreeRow.transform.localScale = new Vector3 (0.45f, 0.45f, 1);
				topThreeRow.transform.localPosition = new Vector3 (i * uiGrid.cellWidth, 0f, 0f);
			
				UITexture image = topThreeRow.GetComponent <UITexture> ();
				UILabel name = topThreeRow.transform.FindChild ("Name").GetComponent <UILabel> ();
				UILabel score = topThreeRow.transform.FindChild ("Score").GetComponent <UILabel> ();
				name.text = globalLeaderboard [i].userName;
				score.text = globalLeaderboard [i].userTime;
				WWW www = new WWW (globalLeaderboard[i].userImage);
				yield return www;
				image.mainTexture = www.texture;  
			}
			
			// Friend rows from the global reply fill the same grid that leaderbordData uses, but
			// only without a Facebook session, which is when Start does not start the friends
			// request.
			if(!FB.IsLoggedIn){
				for(int i=0;i<Mathf.Min(globalLeaderboardFriends.Count,10);i++){
					UIGrid friendUIGrid = grid.GetComponent <UIGrid> ();
					grid_child = Instantiate (Resources.Load ("player1")) as GameObject;
					grid_child.transform.parent = grid.transform;
					grid_child.transform.localScale = new Vector3 (0.45f, 0.45f, 1);
					grid_child.transform.localPosition = new Vector3 (0f, i * -friendUIGrid.cellHeight, 0f);
				
					UITexture image =grid_child.GetComponent<UITexture>();
					UILabel name=grid_child.transform.FindChild("Name").GetComponent<UILabel>();
					UILabel score=grid_child.transform.FindChild("Score").GetComponent<UILabel>();
					name.text = globalLeaderboardFriends [i].userName;
					score.text = globalLeaderboardFriends[i].userTime;
					WWW www = new WWW (globalLeaderboardFriends[i].userImage);
					yield return www;
					image.mainTexture = www.texture;  
				}
			}
		}else {
				Debug.Log("WWW Error: " + request.error);
		}
	}
	/// <summary>
	/// Runs once per request through Invoke. It parents the popup under the object named Panel and
	/// sets showData false, so neither coroutine draws a reply that arrives afterwards.
	/// </summary>
	void popupInternet(){
		if (!timeout) {
				GameObject popup =Instantiate (Resources.Load ("popupInternet")) as GameObject;
				popup.transform.FindChild ("Label").localScale=new Vector3(1.4f,1.4f,1.4f);
				popup.transform.FindChild ("Label").GetComponent <UILabel> ().text = "Network error Please try again later";
				popup.transform.parent = GameObject.Find("Panel").transform;
				popup.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
				showData = false;
		}
	}

	/// <summary>
	/// Shown from Start when the TCP check fails, in which case no request is made. Unlike
	/// popupInternet, it leaves showData unchanged.
	/// </summary>
	void popupNoInternet(){
				GameObject popup =Instantiate (Resources.Load ("popupInternet")) as GameObject;
				popup.transform.FindChild ("Label").localScale=new Vector3(1.4f,1.4f,1.4f);
				popup.transform.FindChild ("Label").GetComponent <UILabel> ().text = "N0 INTERNET";
				popup.transform.parent = GameObject.Find("Panel").transform;
				popup.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
	}


	}
