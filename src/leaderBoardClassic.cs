/*
 * Builds the classic-mode leaderboard panel from two server requests: a global list of top players
 * and, when the player is logged in to Facebook, a list of friends. Start checks connectivity,
 * shows a one-time login invite, then starts coroutines that post form data, parse the JSON reply
 * with MiniJSON into leaderboard records, and add one NGUI row per record. Each row waits for its
 * avatar download before the next row is made. The timeout and showData fields are shared by both
 * coroutines and the delayed network-error popup, which stops drawing if no reply came in time.
 * levelButton replaces this panel with the per-level leaderboard.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;

public class leaderBoardClassic : MonoBehaviour {

	GameObject MCamera;
	GameObject grid;
	GameObject player;
	GameObject player2;
	GameObject globalTopThreeGrid;
	GameObject topThreeRow;
	GameObject grid_child;
	/// <summary>
	/// Set to true by either coroutine once its request finishes without error; popupInternet reads
	/// it to decide whether to show the network error.
	/// </summary>
	bool timeout;
	ConnectivityTest internetCheck;
	string baseurl = "https://game-api.example/v1/";

	/// <summary>
	/// Filled by leaderbordData from the Facebook friends reply.
	/// </summary>
	List<leaderboard> fbFriends = new List<leaderboard>();	
	/// <summary>
	/// Top players from the global reply, drawn in the top-three strip.
	/// </summary>
	List<leaderboard> globalLeaderboard = new List<leaderboard>();
	/// <summary>
	/// Friends taken from the global reply, drawn only when the player is not logged in to
	/// Facebook.
	/// </summary>
	List<leaderboard> globalLeaderboardFriends = new List<leaderboard>();

	ConnectivityTest _TEST = new ConnectivityTest();
	/// <summary>
	/// Starts true; popupInternet sets it to false, after which a reply that arrives later is not
	/// drawn.
	/// </summary>
	bool showData = true;

	/// <summary>
	/// One leaderboard entry built from user_id, user_name, user_image and best_time; userImage is
	/// used as the avatar download URL and userTime is shown as the score text.
	/// </summary>
	public class leaderboard {
		public string userID;
		public string userName;
		public string userImage;
		public string userTime;
	}

	void Start() {

		_TEST._IP = "203.0.113.10";
		_TEST._port = 80;
		_TEST.CheckConnectionViaTCPSocket();

		internetCheck = GameObject.Find ("API").GetComponent<ConnectivityTest> ();
		grid = GameObject.Find ("leaderBoard_panel(Clone)/RestPlayers/Scroll View/Grid");
		player = Resources.Load("Player1") as GameObject;
		globalTopThreeGrid = GameObject.Find ("leaderBoard_panel(Clone)/topThreePlayers");
		player2 = Resources.Load("Player2") as GameObject;
		MCamera = GameObject.Find ("HomeScreenUI/Camera");

		// The key is created with 0 only on a connected launch, and the next block sets it to 1
		// after showing the invite, so the invite appears once; offline, neither block runs.
		if (!PlayerPrefs.HasKey ("popupFacebook") && _TEST.CheckConnectionViaTCPSocket()) {
			PlayerPrefs.SetInt("popupFacebook", 0);
		}

		if(PlayerPrefs.GetInt("popupFacebook") == 0 && _TEST.CheckConnectionViaTCPSocket())  {
			popupInvite ();
			PlayerPrefs.SetInt("popupFacebook",1);
		}

		// The global request starts first; StartCoroutine runs each coroutine up to its first
		// yield at once, so globalLeaderbordData clears fbFriends before leaderbordData adds to
		// it.
		if (_TEST.CheckConnectionViaTCPSocket()) {
			getLeaderBoardGlobal ();
			if(FB.IsLoggedIn){
				getLeaderBoardFBFriends();
			}
		}
		else {
			popupNoInternet();
		}	
	}

	/// <summary>
	/// Empties the text of the label on the object named Label_internet.
	/// </summary>
	void clearMessagePopup(){
		Debug.Log ("no label");
		GameObject.Find ("Label_internet").GetComponent<UILabel> ().text = string.Empty;
	}

	void Update() {
	}

	/// <summary>
	/// Posts the Facebook id and token, the stored user token, and mode and level 0 to
	/// getLeaderBoardforFbUsers; does nothing when not logged in.
	/// </summary>
	public void getLeaderBoardFBFriends(){
		string url = baseurl + "index.php?action=getLeaderBoardforFbUsers";
		if (FB.IsLoggedIn) {
			WWWForm form = new WWWForm ();
			form.AddField ("fb_id", FB.UserId);
			form.AddField ("fb_access_token", FB.AccessToken);
			form.AddField ("useraccesstoken", PlayerPrefs.GetString ("userToken"));
			form.AddField ("mode", "0");
			form.AddField ("level", "0");
				StartCoroutine(leaderbordData(new WWW (url, form)));
			Debug.Log (form);
		}
	}

	IEnumerator leaderbordData(WWW request){
		// If no response has arrived after 12 seconds, popupInternet shows the network error and
		// sets showData to false, so a later response is not drawn. The timeout flag is shared
		// with globalLeaderbordData, so whichever response arrives first stops this popup too; a
		// failed request is no response.
		Invoke("popupInternet",12);

		globalLeaderboardFriends.Clear();
		yield return request;
		if(request.error == null) timeout = true;
		// A reply is rejected here only when its whole text equals "error", while the global
		// coroutine rejects any reply that contains that word.
		if(request.error == null && request.text != "error" && showData) {
			
			UIGrid uiGrid = grid.GetComponent<UIGrid>();
			IDictionary search = (IDictionary)Json.Deserialize(request.text);
			Debug.Log (request.text);
			IList data = (IList)search["data"];
			foreach (IDictionary insideData in data) {

				IList userdata = (IList)insideData["friends"];
				foreach(IDictionary userinfo in userdata) {
					// Entries that carry an "error" key are logged and skipped instead of becoming
					// rows.
					if(!userinfo.Contains("error")){
						leaderboard fbfriend = new leaderboard();
						fbfriend.userID = userinfo["user_id"].ToString();
						fbfriend.userName = userinfo["user_name"].ToString();
						fbfriend.userImage = userinfo["user_image"].ToString();
						fbfriend.userTime = userinfo["best_time"].ToString();
						
						fbFriends.Add(fbfriend);
					}
					else
					{
						Debug.Log("no friends available");
					}
				}
			}
			// The condition caps rows at the smaller of the list size and 10: 14 friends give 10
			// rows, 3 friends give 3.
			for(int i =0; (fbFriends.Count < 10)? i < fbFriends.Count : i < 10 ; i++) {
				grid_child = NGUITools.AddChild(grid, player);
				grid_child.transform.localScale = new Vector3(0.45f, 0.45f, 1);
				// Rows stack downward, row i at y = -i × cellHeight; with a cell height of 80, the
				// third row (i = 2) sits at -160.
				grid_child.transform.localPosition = new Vector3(0, i*-uiGrid.cellHeight, 0);
				UITexture image = grid_child.GetComponent<UITexture>();
				UILabel name = grid_child.transform.FindChild("Name").GetComponent<UILabel>();
				UILabel score = grid_child.transform.FindChild("Score").GetComponent<UILabel>();
				name.text = fbFriends[i].userName;
				score.text = fbFriends[i].userTime;
				WWW www = new WWW(fbFriends[i].userImage);
				// The loop waits for each avatar before creating the next row, so rows appear one
				// after another.
				yield return www;
				image.mainTexture = www.texture;
			}
		} else {
			Debug.Log("WWW Error: no fb friends ");
		} 
	}

	/// <summary>
	/// Sends only mode and level 0 with no user data, so it runs whether or not the player is
	/// logged in.
	/// </summary>
	public void getLeaderBoardGlobal(){
		if (_TEST.CheckConnectionViaTCPSocket ()) {
			Debug.Log("internet check");
			string url = baseurl + "index.php?action=getLeaderBoardforGlobalUsers";
			
			WWWForm form = new WWWForm ();			
			form.AddField ("mode", "0");
				form.AddField ("level", "0");

			StartCoroutine(globalLeaderbordData(new WWW (url, form)));
		}			
	}

	IEnumerator globalLeaderbordData(WWW request){

		// The global request gets 10 seconds before the error popup, against 12 for the friends
		// request.
		Invoke("popupInternet",10);

		globalLeaderboard.Clear();
		globalLeaderboardFriends.Clear();
		// All three lists are cleared here because this coroutine is started first and both views
		// are rebuilt from fresh replies.
		fbFriends.Clear();
		yield return request;
		if(request.error == null) timeout = true;
		if(request.error == null && !request.text.ToString().Contains("error") && showData) {
			IDictionary search = (IDictionary)Json.Deserialize(request.text);
			Debug.Log (request.text);
			IList data = (IList)search["data"];
			foreach (IDictionary insideData in data) {
				
				// Every top_credits entry becomes a row; unlike the friend lists there is no cap
				// of 10.
				IList userdata = (IList)insideData["top_credits"];
				foreach(IDictionary userinfo in userdata) {
					
					leaderboard topPlayer = new leaderboard();
					topPlayer.userID = userinfo["user_id"].ToString();
					topPlayer.userName = userinfo["user_name"].ToString();
					topPlayer.userImage = userinfo["user_image"].ToString();
					topPlayer.userTime = userinfo["best_time"].ToString();
					
					globalLeaderboard.Add(topPlayer);
				}
				IList userdata1 = (IList)insideData["friends"];
				// Friends are copied only when the list has two or more entries; a list of zero or
				// one is left out.
				if(userdata1.Count > 1){

					foreach(IDictionary userinfo in userdata1) {
						
						leaderboard fbfriend = new leaderboard();
						fbfriend.userID = userinfo["user_id"].ToString();
						fbfriend.userName = userinfo["user_name"].ToString();
						fbfriend.userImage = userinfo["user_image"].ToString();
						fbfriend.userTime = userinfo["best_time"].ToString();

						globalLeaderboardFriends.Add(fbfriend);
					}

				}
			}
			
			for(int i=0; i < globalLeaderboard.Count; i++) {
				Debug.Log("should not enter11");
				UIGrid uiGrid = globalTopThreeGrid.GetComponent<UIGrid>();
				topThreeRow = NGUITools.AddChild(globalTopThreeGrid, player2);
				topThreeRow.transform.localScale = new Vector3(0.45f, 0.45f, 1);
				// Top-player rows run left to right, row i at x = i × cellWidth.
				topThreeRow.transform.localPosition = new Vector3(i*uiGrid.cellWidth, 0, 0);
				UITexture image = topThreeRow.GetComponent<UITexture>();
				UILabel name = topThreeRow.transform.FindChild("Name").GetComponent<UILabel>();
				UILabel score = topThreeRow.transform.FindChild("Score").GetComponent<UILabel>();
				name.text = globalLeaderboard[i].userName;
				score.text = globalLeaderboard[i].userTime;
				WWW www = new WWW(globalLeaderboard[i].userImage);
				yield return www;
				image.mainTexture = www.texture;
			}
			
			// When logged in, leaderbordData fills the friend grid instead, so the friends from
			// this reply are drawn only for players who are not logged in, capped at 10 the same
			// way.
			if(!FB.IsLoggedIn){
				for(int i =0; (globalLeaderboardFriends.Count < 10)? i < globalLeaderboardFriends.Count : i < 10 ; i++) {
					
					UIGrid friendUIGrid = grid.GetComponent<UIGrid>();
					grid_child = NGUITools.AddChild(grid, player);
					grid_child.transform.localScale = new Vector3(0.45f, 0.45f, 1);
					grid_child.transform.localPosition = new Vector3(0, i*-friendUIGrid.cellHeight, 0);
					UITexture image = grid_child.GetComponent<UITexture>();
					UILabel name = grid_child.transform.FindChild("Name").GetComponent<UILabel>();
					UILabel score = grid_child.transform.FindChild("Score").GetComponent<UILabel>();
					name.text = globalLeaderboardFriends[i].userName;
					score.text = globalLeaderboardFriends[i].userTime;
					WWW www = new WWW(globalLeaderboardFriends[i].userImage);
					yield return www;
					image.mainTexture = www.texture;
				}
			}
		} else {
			Debug.Log("WWW Error: "+ request.error);
		} 
	}

	public void levelButton() {
		// Destroy takes effect at the end of the frame, so the rest of this method still runs and
		// places the levels panel under the camera at 0.95 scale.
		Destroy(this.gameObject);
		GameObject levelPanel = Instantiate (Resources.Load ("leaderBoard_panel_levels"), Vector3.zero, Quaternion.identity)as GameObject;
		levelPanel.transform.parent = MCamera.transform;
		levelPanel.transform.localScale = new Vector3 (0.95f, 0.95f, 0.95f);
	}

	/// <summary>
	/// The popup is parented under the object named Panel after it is created, with its label
	/// scaled to 1.4 and the popup to 0.8.
	/// </summary>
	void popupInvite(){
		GameObject popup_invite = Instantiate (Resources.Load("popupInvite"))as GameObject;
		popup_invite.transform.FindChild ("Label").localScale = new Vector3 (1.4f, 1.4f, 1.4f);
		popup_invite.transform.FindChild ("Label").GetComponent<UILabel> ().text = "Please first log in to Facebook through Challenge Mode to appear on Leaderboards";
		popup_invite.transform.parent = GameObject.Find ("Panel").transform;
		popup_invite.transform.localScale = new Vector3 (0.8f,0.8f,0.8f);
	}

	/// <summary>
	/// Called through Invoke by both coroutines; it does nothing once either request has finished
	/// without error.
	/// </summary>
	void popupInternet(){
		if (!timeout) {
			GameObject popup_internet = Instantiate (Resources.Load ("popupInternet")) as GameObject;
			popup_internet.transform.FindChild ("Label").localScale = new Vector3 (1.4f, 1.4f, 1.4f);
			popup_internet.transform.FindChild ("Label").GetComponent<UILabel> ().text = "Network error Please try again later";
			popup_internet.transform.parent = GameObject.Find ("Panel").transform;
			popup_internet.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
			showData = false;
		}
	}

	/// <summary>
	/// Uses the same prefab as the network-error popup with its own message, and leaves showData
	/// unchanged because no request was started.
	/// </summary>
	void popupNoInternet(){
		GameObject popup_nointernet = Instantiate (Resources.Load ("popupInternet")) as GameObject;
		popup_nointernet.transform.FindChild ("Label").localScale = new Vector3 (1.4f, 1.4f, 1.4f);
		popup_nointernet.transform.FindChild ("Label").GetComponent<UILabel> ().text = "N0 INTERNET";
		popup_nointernet.transform.parent = GameObject.Find ("Panel").transform;
		popup_nointernet.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
	}

}
