/*
 * Runs the friend challenge screen. Start sets default PlayerPrefs keys, shows the invite popup on
 * first run and resets Player_Motion's static game state. It then builds a grid under the scroll
 * view and, if the user is logged in to Facebook, posts their id and token to the server. The
 * fbFriendsData coroutine fills registeredFriends and creates up to 20 rows named by index, which
 * challenge_player rows use to look their friend back up. A 12-second popupInternet call races
 * that request, and the start button stays disabled until a row enables it. Invites sent through
 * the app request dialog are counted, and each 20 of them turn into one power-up from a rotating
 * cycle.
 */
using Facebook;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class challangesPanel : MonoBehaviour
{
	/// <summary>
	/// One registered friend from the server reply, holding the user_id, user_name and user_image
	/// values as strings.
	/// </summary>
	public class friends
	{
		public string friendUserID;

		public string friendUserName;

		public string friendUserImage;
	}

	private UIImageButton startButtonImage;
	private challenge_player challengePlayer;
	private string baseurl = "https://api.game.example/v1/";
	private serverData dataLeaderboard;
	private GameObject MCamera;
	/// <summary>
	/// Cleared by popupInternet when the 12-second wait runs out; after that, a reply that arrives
	/// late goes to the "no registered friends" branch even if it succeeded.
	/// </summary>
	private bool showData = true;
	/// <summary>
	/// Set once the friend request finishes, whether it succeeded or failed, so the pending
	/// popupInternet call then does nothing.
	/// </summary>
	private bool timeout;
	/// <summary>
	/// Grid row i shows registeredFriends[i], and challenge_player turns its row name back into
	/// this index.
	/// </summary>
	public List<friends> registeredFriends = new List<friends>();
	private GameObject grid;
	private GameObject player;
	private GameObject player2;
	private GameObject globalTopThreeGrid;
	private GameObject friendRow;
	private GameObject grid_child;
	private GameObject globalTopThreeGrid1;
	private GameObject grid1;
	public int powerCount;
	public int remainder;

	private void Start()
	{
		if (!PlayerPrefs.HasKey("invited"))
		{
			PlayerPrefs.SetInt("invited", 0);
		}
		if (!PlayerPrefs.HasKey("previousPower"))
		{
			PlayerPrefs.SetInt("previousPower", 1);
		}
		if (!PlayerPrefs.HasKey("invitePopupCheck"))
		{
			PlayerPrefs.SetInt("invitePopupCheck", 0);
		}
		// The popup is shown only while the flag is still 0, and the flag is set to 1 straight
		// after, so it appears on the first visit only.
		if (PlayerPrefs.GetInt("invitePopupCheck") == 0)
		{
			popupInvite();
		}
		PlayerPrefs.SetInt("invitePopupCheck", 1);
		Debug.Log("fb id challanges " + FB.UserId);
		Player_Motion.classicLife = 3;
		Player_Motion.classicStartGame = false;
		Player_Motion.waveIndex = 0;
		Player_Motion.speedLevelIndex = 0;
		Player_Motion.timeChallenge = 0f;
		Player_Motion.level = 2;
		PowerUpControl.once = false;
		dataLeaderboard = (serverData)UnityEngine.Object.FindObjectOfType(typeof(serverData));
		MCamera = GameObject.Find("HomeScreenUI/Camera");
		// The grid must exist before getFBFriends, because fbFriendsData parents every friend row
		// to it.
		setupGrid();
		if (FB.IsLoggedIn)
		{
			getFBFriends();
		}
		// The start button begins disabled and shows the off sprite in every state until
		// challenge_player.checkmark turns it on.
		GameObject.Find("startChallange_button").GetComponent<BoxCollider>().enabled = false;
		GameObject startButtonObject = GameObject.Find("startChallange_button");
		startButtonImage = startButtonObject.GetComponent<UIImageButton>();
		startButtonImage.normalSprite = "start_challenge_off";
		startButtonImage.hoverSprite = "start_challenge_off";
		startButtonImage.disabledSprite = "start_challenge_off";
		startButtonImage.pressedSprite = "start_challenge_off";
		startButtonObject.GetComponentInChildren<UISprite>().spriteName = "start_challenge_off";
	}

	private void clearMessagePopup()
	{
		Debug.Log("no label");
		GameObject.Find("noDataLabel").GetComponent<UILabel>().text = string.Empty;
	}

	private void Update()
	{
	}

	/// <summary>
	/// Called from each row's Start; every call looks up the object named "0", so challengePlayer
	/// refers to that row whichever row made the call.
	/// </summary>
	public void challangePlayerObject()
	{
		challengePlayer = GameObject.Find("0").GetComponent<challenge_player>();
	}

	private void getFBFriends()
	{
		string url = baseurl + "index.php?action=getfbFriends";
		if (FB.IsLoggedIn)
		{
			WWWForm form = new WWWForm();
			form.AddField("fb_id", FB.UserId);
			form.AddField("fbaccesstoken", FB.AccessToken);
			// The reply is handled by fbFriendsData, which starts the network-error timer.
			StartCoroutine(fbFriendsData(new WWW(url, form)));
		}
	}

	private IEnumerator fbFriendsData(WWW request)
	{
		Invoke("popupInternet", 12f);
		// Cleared first so that a repeated request does not add the same friends twice.
		registeredFriends.Clear();
		yield return request;
		timeout = true;
		Debug.Log("User Id : " + FB.UserId);
		Debug.Log("challange panel" + request.text);
		// A failed request, or a reply with "error" anywhere in its text, is treated as having no
		// registered friends.
		if (request.error == null && !request.text.ToString().Contains("error") && showData)
		{
			UIGrid uiGrid = grid.GetComponent<UIGrid>();
			IDictionary search = (IDictionary)MiniJSON.Json.Deserialize(request.text);
			Debug.Log(request.text);
			IList datasearch = (IList)search["registered"];
			foreach (IDictionary facebookData in datasearch)
			{
				friends friend = new friends();
				friend.friendUserID = facebookData["user_id"].ToString();
				friend.friendUserName = facebookData["user_name"].ToString();
				friend.friendUserImage = facebookData["user_image"].ToString();
				registeredFriends.Add(friend);
			}
			int i = 0;
			// Shows at most 20 rows: 35 friends give 20 rows, and 7 friends give 7.
			while ((registeredFriends.Count < 20) ? (i < registeredFriends.Count) : (i < 20))
			{
				Debug.Log("id : " + registeredFriends[i].friendUserID);
				Debug.Log("name: " + registeredFriends[i].friendUserName);
				friendRow = UnityEngine.Object.Instantiate(Resources.Load("challange_player")) as GameObject;
				friendRow.transform.parent = grid.transform;
				// The index is stored as the row name so that challenge_player can find its entry
				// in registeredFriends.
				friendRow.name = i.ToString();
				friendRow.transform.localScale = new Vector3(0.45f, 0.45f, 1f);
				// Rows stack downward; row 3, for example, sits at y = -3 * cellHeight.
				friendRow.transform.localPosition = new Vector3(0f, -i * uiGrid.cellHeight, 0f);
				UITexture image = friendRow.GetComponent<UITexture>();
				UILabel playername = friendRow.transform.FindChild("Name").GetComponent<UILabel>();
				playername.text = registeredFriends[i].friendUserName;
				WWW iw = new WWW(registeredFriends[i].friendUserImage);
				// Avatars load one after another: the next row is not created until this image has
				// arrived.
				yield return iw;
				image.mainTexture = iw.texture;
				i++;
			}
			yield break;
		}
		Debug.Log("in else challange" + request.text);
		GameObject.Find("noDataLabel").GetComponent<UILabel>().text = "no registered friends";
		GameObject.Find("noDataLabel1").GetComponent<UILabel>().text = FB.UserId;
		// Only noDataLabel is emptied after 5 seconds; the id shown in noDataLabel1 stays.
		Invoke("clearMessagePopup", 5f);
	}

	/// <summary>
	/// Find returns null if the panel clone is missing, and reading .transform then throws a
	/// NullReferenceException.
	/// </summary>
	private void setupGrid()
	{
		grid = UnityEngine.Object.Instantiate(Resources.Load("Grid_Level")) as GameObject;
		grid.transform.parent = GameObject.Find("Challanges_Pannel(Clone)/RestPlayers/Scroll View").transform;
		grid.transform.localScale = new Vector3(1f, 1f, 1f);
		grid.transform.localPosition = new Vector3(-180f, 100f, 1f);
	}

	/// <summary>
	/// Starts level 1 by destroying the whole UI tree above the camera and loading the gameplay UI;
	/// challenge_player.friendId must already be set by a row.
	/// </summary>
	public void startButton()
	{
		LevelSelect_Script.levelNum = 1;
		UnityEngine.Object.Destroy(MCamera.transform.parent.gameObject);
		GameObject gamePlayUI = UnityEngine.Object.Instantiate(Resources.Load("MountainGamePlayUI") as GameObject) as GameObject;
		gamePlayUI.transform.name = "MountainGamePlayUI";
		Debug.Log("Challenge mode" + challenge_player.friendId);
	}

	/// <summary>
	/// Closes this panel and rebuilds the home panel under the camera, which must still exist.
	/// </summary>
	public void x_button()
	{
		UnityEngine.Object.Destroy(base.gameObject);
		GameObject homePanel = UnityEngine.Object.Instantiate(Resources.Load("HomePanel"), Vector3.zero, Quaternion.identity) as GameObject;
		homePanel.transform.name = "HomePanel";
		homePanel.transform.parent = MCamera.transform;
		homePanel.transform.localScale = new Vector3(1f, 1f, 1f);
	}

	/// <summary>
	/// Opens the request dialog with no recipients chosen in advance; the result arrives in
	/// frsendLogCallback.
	/// </summary>
	public void send_request()
	{
		FB.AppRequest("Come play this great game!", (string[])null, string.Empty, (string[])null, null, string.Empty, string.Empty, frsendLogCallback);
	}

	private void popupInvite()
	{
		GameObject popup = UnityEngine.Object.Instantiate(Resources.Load("popupInvite")) as GameObject;
		popup.transform.parent = GameObject.Find("Panel").transform;
		popup.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
	}

	/// <summary>
	/// Turns invites into power-ups. With a stored total of 30 and 15 new recipients, the total is
	/// 45, which gives 2 power-ups, and 5 is kept for next time. With a total under 20, powerCount
	/// stays 0, the loop does not run and previousPower is stored unchanged.
	/// </summary>
	private void frsendLogCallback(FBResult result)
	{
		Debug.Log("in loginCallBack" + result.Text);
		IDictionary dict = (IDictionary)MiniJSON.Json.Deserialize(result.Text);
		Debug.Log(result.Text);
		IList recipients = (IList)dict["to"];
		// A cancelled dialog sends no recipient list, so nobody was invited.
		if (recipients == null)
		{
			return;
		}
		PlayerPrefs.SetInt("invite", PlayerPrefs.GetInt("invite") + recipients.Count);
		Debug.Log("test invite numbers" + PlayerPrefs.GetInt("invite"));
		powerCount = 0;
		if (PlayerPrefs.GetInt("invite") >= 20)
		{
			powerCount = PlayerPrefs.GetInt("invite") / 20;
			remainder = PlayerPrefs.GetInt("invite") % 20;
			PlayerPrefs.SetInt("invite", remainder);
			Debug.Log("Remaining count" + PlayerPrefs.GetInt("invite"));
			GameObject popup = UnityEngine.Object.Instantiate(Resources.Load("popupInvite")) as GameObject;
			popup.transform.parent = GameObject.Find("Panel").transform;
			popup.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
			// A count of 0 cannot reach here, since the total is at least 20; the text only
			// switches between plural and singular.
			if (powerCount > 1)
			{
				popup.transform.FindChild("Label").GetComponent<UILabel>().text = "You Recieved " + powerCount.ToString() + " powerups";
			}
			else if (powerCount == 1)
			{
				popup.transform.FindChild("Label").GetComponent<UILabel>().text = "You Recieved " + powerCount.ToString() + " powerup";
			}
		}
		// Hand out power-ups in a fixed cycle SH3, TB3, SH5, TB5, QR, starting at the stored
		// previousPower; after QR the cycle starts again at SH3.
		int start = PlayerPrefs.GetInt("previousPower");
		for (int i = start; i < start + powerCount; i++)
		{
			Debug.Log("previousPowerue i" + i);
			Debug.Log("previousPowerue prev" + PlayerPrefs.GetInt("previousPower"));
			Debug.Log("previousPowerue power" + powerCount);
			// Maps any i to a step from 1 to 5: i = 6 gives 1 (SH3), and i = 7 gives 2 (TB3).
			switch ((i - 1) % 5 + 1)
			{
			case 1:
				PlayerPrefs.SetInt("SH3", PlayerPrefs.GetInt("SH3") + 1);
				break;
			case 2:
				PlayerPrefs.SetInt("TB3", PlayerPrefs.GetInt("TB3") + 1);
				break;
			case 3:
				PlayerPrefs.SetInt("SH5", PlayerPrefs.GetInt("SH5") + 1);
				break;
			case 4:
				PlayerPrefs.SetInt("TB5", PlayerPrefs.GetInt("TB5") + 1);
				break;
			case 5:
				PlayerPrefs.SetInt("QR", PlayerPrefs.GetInt("QR") + 1);
				break;
			}
		}
		// Store where the cycle continues next time: the step after the last one given. For
		// example, previousPower 1 plus 2 power-ups gives 3, so SH5 comes next; 3 plus 4 ends on
		// SH3 after QR, so TB3 (2) comes next.
		PlayerPrefs.SetInt("previousPower", (start + powerCount - 1) % 5 + 1);
		Debug.Log("Power previous" + PlayerPrefs.GetInt("previousPower"));
	}

	public void myChallanges()
	{
		UnityEngine.Object.Destroy(base.gameObject);
		GameObject myChallangesPanel = UnityEngine.Object.Instantiate(Resources.Load("myChallanges_Pannel"), Vector3.zero, Quaternion.identity) as GameObject;
		myChallangesPanel.transform.parent = MCamera.transform;
		myChallangesPanel.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
	}

	/// <summary>
	/// Runs 12 seconds after the friend request starts and shows the network error only if the
	/// request has not finished yet.
	/// </summary>
	private void popupInternet()
	{
		if (!timeout)
		{
			GameObject popup = UnityEngine.Object.Instantiate(Resources.Load("popupInternet")) as GameObject;
			popup.transform.FindChild("Label").localScale = new Vector3(1.4f, 1.4f, 1.4f);
			popup.transform.FindChild("Label").GetComponent<UILabel>().text = "Network error Please try again later";
			popup.transform.parent = GameObject.Find("Panel").transform;
			popup.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
			showData = false;
		}
	}
}
