/*
 * Builds a challenges screen with two scroll lists: open challenges from Facebook friends, and
 * completed challenges that compare the host's time with the receiver's. Start creates both grid
 * prefabs under the myChallanges_Pannel clone and, with a Facebook session, posts the stored user
 * token to the myChallenges action. fbFriendsData parses the MiniJSON reply into challanges and
 * challangesCompleted records, then instantiates up to ten rows of each, awaiting every image
 * download in turn. The timeout and showData flags work with popupInternet as a 12-second guard
 * against a missing reply. home and sendChallanges destroy this panel and place another panel
 * under the camera found in Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class myChallangesScript : MonoBehaviour {
	
	
	serverData dataLeaderboard;
	private GameObject MCamera;
	private GameObject grid;
	/// <summary>
	/// challengeRow holds the most recently built row of either list, and gridChallange is the
	/// parent of completed rows.
	/// </summary>
	private GameObject challengeRow,gridChallange;


	private string baseurl = "https://api.gameserver.example/v1/";
	/// <summary>
	/// Open challenges from user_challenges entries; this list is cleared at the start of each
	/// fetch.
	/// </summary>
	public List<challanges> challengFriends = new List<challanges> ();
	public List<challangesCompleted> completedChallanges = new List<challangesCompleted> ();
	private bool showData = true;
	private bool timeout;
	
	/// <summary>
	/// One open challenge; each field is the ToString of the matching reply value.
	/// </summary>
	public class challanges
	{
		public string gameID;
		public string hostImage;
		public string hostName;
		public string hostTime;
	}
		
/// <summary>
/// The host fields describe the challenger and the your fields describe the receiver. Both times
/// are parsed as floats when rows are coloured.
/// </summary>
public class challangesCompleted
	{
		public string gameID;
		public string hostImage;
		public string hostName;
		public string hostTime;
		public string yourImage;
		public string yourName;
		public string yourTime;
		
	}

	/// <summary>
	/// Instantiates Grid_Level under the open-challenges scroll view. The panel clone must exist
	/// when Start runs, or Find returns null and reading its transform throws.
	/// </summary>
	void setupGrid() 
	{		
		grid =Instantiate(Resources.Load("Grid_Level")) as GameObject;
		grid.transform.parent = GameObject.Find("myChallanges_Pannel(Clone)/RestPlayers/Scroll View").transform;
		grid.transform.localScale = new Vector3(1, 1, 1);
		grid.transform.localPosition = new Vector3 (-330f,  80f, 1f);
	}

	/// <summary>
	/// Completed rows are later found by the path Grid_challangeComplete(Clone)/i, which resolves
	/// to this object only while no other clone of that prefab exists.
	/// </summary>
	void setupGridCompleted() 
	{		
		gridChallange =Instantiate(Resources.Load("Grid_challangeComplete")) as GameObject;
		gridChallange.transform.parent = GameObject.Find("myChallanges_Pannel(Clone)/completedPlayers/Scroll View").transform;
		gridChallange.transform.localScale = new Vector3(1, 1, 1);
		gridChallange.transform.localPosition = new Vector3 (0f, 0f , 0f);
	}

	/// <summary>
	/// MCamera is found here because home and sendChallanges parent their new panels to it.
	/// </summary>
	void Start () {
		dataLeaderboard = FindObjectOfType (typeof(serverData)) as serverData;
		MCamera = GameObject.Find ("HomeScreenUI/Camera");
		setupGrid ();
		setupGridCompleted ();
		if(FB.IsLoggedIn){
			getFBFriends();		
		}
	}
	
	void Update () {
		
	}
	
	private void getFBFriends(){
		string url=baseurl+"index.php?action=myChallenges";
		if (FB.IsLoggedIn) {
			WWWForm form = new WWWForm ();
			form.AddField ("useraccesstoken", PlayerPrefs.GetString ("userToken"));
			StartCoroutine (fbFriendsData (new WWW (url, form)));
		}
	}
	
	/// <summary>
	/// Expects data: [ { user_challenges: [...], completed_friends: [...] } ]. Entries with an
	/// error key are logged and skipped.
	/// </summary>
	IEnumerator fbFriendsData(WWW request) {
		Invoke("popupInternet",12);
		challengFriends.Clear();
		yield return request;
		if(request.error == null) timeout = true;
		// The whole reply text is compared to "error". A reply that arrives after popupInternet
		// has fired is dropped through showData.
		if(request.error == null && request.text != "error" && showData) {
			UIGrid uiGrid = grid.GetComponent <UIGrid> ();
			IDictionary search = (IDictionary)MiniJSON.Json.Deserialize(request.text);
			Debug.Log (request.text);
			IList data = (IList)search["data"];
			foreach(IDictionary insideData in data){
				IList userdata = (IList) insideData["user_challenges"];
				foreach(IDictionary userinfo in userdata){
					if(!userinfo.Contains("error")){
						challanges fbfriend =new challanges();
						fbfriend.gameID = userinfo["game_id"].ToString();
						fbfriend.hostImage = userinfo["host_image"].ToString();
						fbfriend.hostName = userinfo["host_name"].ToString();
						fbfriend.hostTime = userinfo["host_time"].ToString();
						challengFriends.Add(fbfriend);
					}
					else{
						Debug.Log ("okay work challanges");
					}
				}
				
				IList userdata1 = (IList) insideData["completed_friends"];
				foreach(IDictionary userinfo in userdata1){
					if(!userinfo.Contains("error")){
						challangesCompleted fbfriend =new challangesCompleted();
						fbfriend.gameID = userinfo["game_id"].ToString();
						fbfriend.hostImage = userinfo["host_image"].ToString();
						fbfriend.hostName = userinfo["host_name"].ToString();
						fbfriend.hostTime = userinfo["host_time"].ToString();
						fbfriend.yourImage = userinfo["receiver_image"].ToString();
						fbfriend.yourName = userinfo["receiver_name"].ToString();
						fbfriend.yourTime = userinfo["receiver_time"].ToString();
						completedChallanges.Add(fbfriend);
					}
					else{
						Debug.Log ("okay work completed");
					}
				}
				}
			
			// Each row is named by its index i and placed at y = -i * cellHeight, so with
			// cellHeight 90 row 3 sits at y = -270.
			for(int i=0;i<Mathf.Min(challengFriends.Count,10);i++){
				challengeRow = Instantiate (Resources.Load ("myChallengePlayer")) as GameObject;
				challengeRow.transform.parent = grid.transform;
				challengeRow.name = i.ToString() ;
				challengeRow.transform.localScale = new Vector3 (0.45f, 0.45f, 1);
				challengeRow.transform.localPosition = new Vector3 (0f, -i * uiGrid.cellHeight, 0f);

				UITexture image = challengeRow.GetComponent <UITexture> ();
				UILabel name = challengeRow.transform.FindChild ("Name").GetComponent <UILabel> ();
				UILabel score = challengeRow.transform.FindChild ("Score").GetComponent <UILabel> ();
				name.text = challengFriends [i].hostName;
				score.text = challengFriends [i].hostTime;
				WWW www = new WWW (challengFriends [i].hostImage);
				yield return www;
				image.mainTexture = www.texture;  
			}
			
			// Completed rows reuse uiGrid, the cell height of the open-challenges grid, and are
			// shifted to x = -380.
			for(int i=0;i<Mathf.Min(completedChallanges.Count,10);i++){
				challengeRow = Instantiate (Resources.Load ("challangeCompletPlayer")) as GameObject;
				challengeRow.transform.parent = gridChallange.transform;
				challengeRow.name = i.ToString() ;
				challengeRow.transform.localScale = new Vector3 (0.45f, 0.45f, 1);
				challengeRow.transform.localPosition = new Vector3 (-380f , -i * uiGrid.cellHeight, 0f);
				//other player
				Debug.Log("Grid_challangeComplete(Clone)" + i.ToString() +"/Texture2");
				// The avatar is found by a scene path built from the row name set above, for
				// example Grid_challangeComplete(Clone)/2/Sprite/Texture2 for i = 2. The host
				// picture goes in Sprite/Texture2 and the receiver's in YourSprite/Texture.
				UITexture image = GameObject.Find("Grid_challangeComplete(Clone)/"+ i.ToString() +"/Sprite/Texture2").GetComponent <UITexture> ();
				UILabel name = challengeRow.transform.FindChild ("Name").GetComponent <UILabel> ();
				UILabel score = challengeRow.transform.FindChild ("Score").GetComponent <UILabel> ();
				//your player
				UITexture Yourimage = GameObject.Find("Grid_challangeComplete(Clone)/"+ i.ToString() +"/YourSprite/Texture").GetComponent <UITexture> ();
				UILabel Yourname = challengeRow.transform.FindChild ("YourName").GetComponent <UILabel> ();
				UILabel Yourscore = challengeRow.transform.FindChild ("YourScore").GetComponent <UILabel> ();
				
				name.text = completedChallanges [i].hostName;
				score.text = completedChallanges [i].hostTime;
				Yourname.text = completedChallanges [i].yourName;
				Yourscore.text = completedChallanges [i].yourTime;
				// TryParse leaves 0 when a time is not a number, so an unparsable time counts as 0
				// in the comparison.
				float scoreint;
				float.TryParse(completedChallanges [i].hostTime,out scoreint);
				float yourscoreint;
				float.TryParse(completedChallanges [i].yourTime,out yourscoreint);
				Color winnergreen = new Color(78.0F/255.0F, 221.0F/255.0F, 33.0F/255.0F, 255.0F/255.0F);
				Color loosered = new Color(249.0F/255.0F, 15.0F/255.0F, 16.0F/255.0F, 255.0F/255.0F);
				//score greater and your losts
				if(scoreint >= yourscoreint){
					score.color=winnergreen;
					name.color=winnergreen;
					Yourscore.color=loosered;
					Yourname.color=loosered;
					Debug.Log("intscore "+ score.color);
				}
				//your you wins
				else if(scoreint < yourscoreint){
					score.color=loosered;
					name.color=loosered;
					Yourscore.color=winnergreen;
					Yourname.color=winnergreen;
					Debug.Log("intscore +");
				}

				
				// The host image is awaited before the receiver image, so each row's two pictures
				// load in sequence.
				WWW www = new WWW (completedChallanges [i].hostImage);
				yield return www; 
				image.mainTexture = www.texture;
				
				WWW www1 = new WWW (completedChallanges [i].yourImage);
				yield return www1;
				Yourimage.mainTexture = www1.texture;   
			}
			

		}
		else { 
			Debug.Log("error :" + request.text);
		}
	}
	
	/// <summary>
	/// Clears the label on the scene object named noDataLabel, which must exist when this runs.
	/// </summary>
	void clearMessagePopup(){
		Debug.Log("no label");
		GameObject.Find ("noDataLabel").GetComponent <UILabel>().text=string.Empty;
	}
	
	/// <summary>
	/// Destroy takes effect at the end of the frame, so the following lines still run with MCamera
	/// set. The new panel is renamed so it is called HomePanel rather than HomePanel(Clone).
	/// </summary>
	public void home(){
		Destroy(this.gameObject);
		GameObject homePanel = Instantiate (Resources.Load ("HomePanel"), 
		                                       Vector3.zero,
		                                       Quaternion.identity) as GameObject ;
		homePanel.transform.name="HomePanel";
		homePanel.transform.parent = MCamera.transform;
		homePanel.transform.localScale = new Vector3 (1.0F, 1.0F, 1.0F);
	}
	
	/// <summary>
	/// Performs the same swap as home, to the Challanges_Pannel prefab at 0.95 scale; this clone
	/// keeps its (Clone) suffix.
	/// </summary>
	public void sendChallanges(){
		Destroy (this.gameObject);
		GameObject challengesPanel = Instantiate (Resources.Load ("Challanges_Pannel"), 
		                                              Vector3.zero ,
		                                              Quaternion.identity) as GameObject ;
		challengesPanel.transform.parent = MCamera.transform;
		challengesPanel.transform.localScale = new Vector3 (0.95F, 0.95F, 0.95F);
	}

	/// <summary>
	/// Shows the popup only while no response has arrived (a failed request is none), and stops any
	/// later response from being drawn.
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
	/// Unlike popupInternet, this shows the no-internet text without checking timeout and leaves
	/// showData unchanged.
	/// </summary>
	void popupNoInternet(){
				GameObject popup =Instantiate (Resources.Load ("popupInternet")) as GameObject;
				popup.transform.FindChild ("Label").localScale=new Vector3(1.4f,1.4f,1.4f);
				popup.transform.FindChild ("Label").GetComponent <UILabel> ().text = "N0 INTERNET";
				popup.transform.parent = GameObject.Find("Panel").transform;
				popup.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
	}
	
}
