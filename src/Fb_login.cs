/*
 * Runs a Facebook sign-in and server registration panel. On start it checks TCP reachability of a
 * fixed host, and if that succeeds it registers with GCM so that the registration callback stores
 * the push token in HEX_TOKEN. CallFBLogin shows a wait popup and starts the Facebook login.
 * LoginCallback then either reports failure or cancellation on that popup, or, when logged in and
 * the host is reachable, calls userRegistration. That posts the Facebook id, push token and
 * Player_Motion scores, and UserInfo parses the reply, saves the access token and replaces this
 * panel with the challenges panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Extensions;
using MiniJSON;
using ExitGames.Client.Photon.Chat;



public class Fb_login : MonoBehaviour
{
	public  string Name = string.Empty;
	public string AndroidSenderID = string.Empty;
    public GameObject Target;
    /// <summary>
    /// Set true only by the GCM registration callback in Start.
    /// </summary>
    private bool TOKEN_SENT = false;

    /// <summary>
    /// Stays null until GCM reports a registration id; userRegistration sends whatever value it
    /// holds at that moment.
    /// </summary>
    public string HEX_TOKEN = null;

	private bool isInit = false;

	string  baseurl = "https://game-api.example/v1/";

    public string userID;
    public string userName;
    public string userStatus;
    public string userImageURL;
    public string deviceType;
    public string UserToken;

    /// <summary>
    /// Parent for the panels this script spawns (challenges and home), found by path in Start.
    /// </summary>
    GameObject MCamera;
    ConnectivityTest _TEST = new ConnectivityTest();
    ConnectivityTest internetCheck;
    // Use this for initialization

    	
	void Start ()
    {
        MCamera = GameObject.Find("HomeScreenUI/Camera");     
        internetCheck = GameObject.Find("API").GetComponent<ConnectivityTest>();
        _TEST._IP = "203.0.113.10";
        _TEST._port = 80;
        _TEST.CheckConnectionViaTCPSocket();
             // GCM setup happens only when the TCP check succeeds; otherwise deviceType and
             // HEX_TOKEN keep their defaults.
             if (_TEST.CheckConnectionViaTCPSocket())
             {
                 
                 deviceType = "2";
                 
                 // Always call this first
                 GCM.Initialize ();
                 
                 // Pass an array of project numbers to register with.
                 var senderIDs = new string[]{"YOUR_GCM_SENDER_ID"}; 
                 GCM.Register(senderIDs);
                 
                 GCM.SetErrorCallback((string errorId) => {
                     Debug.Log("Error!!! " + errorId);
                 });
                 
                 GCM.SetMessageCallback((Dictionary<string, object> table) => {
                     Debug.Log("Message!!! " + table);
                 });
                 
                 // Runs when registration completes rather than during Start, so HEX_TOKEN may
                 // still be null when it is logged below.
                 GCM.SetRegisteredCallback( (string registrationId) => {
                     HEX_TOKEN = registrationId;
                     TOKEN_SENT = true;
                     Debug.Log("yes it is working!!! " + HEX_TOKEN);
                 });
                 
                 GCM.SetUnregisteredCallback( (string registrationId) => {
                     Debug.Log("Unregistered!!! " + registrationId);
                 });
                 
                 GCM.SetDeleteMessagesCallback( (int total) => {
                     Debug.Log("DeleteMessages!!! " + total);
                 });

        }
                 Debug.Log("true or not " + HEX_TOKEN);
        
	}
	
	// Update is called once per frame
	void Update ()
    { 
	}

    void facebookConnect()   
    {
                CallFBLogin();     
    }

    void userRegistration()
    {
        Debug.Log("check inside" + HEX_TOKEN);
        string url = baseurl + "index.php?action=InsertTimeUsingFb";
        // Nothing is sent unless the Facebook session is active.
        if (FB.IsLoggedIn)
        {
            Debug.Log("fb logged in, registration api is now called");
            WWWForm form = new WWWForm ();
            form.AddField("fb_id" , FB.UserId);
            form.AddField("device_token" , HEX_TOKEN);
            form.AddField("device_type" , deviceType);
            form.AddField("app_version" , 101);
            form.AddField("classic_time" , Player_Motion.timeClassic.ToString());
            form.AddField("level" , Player_Motion.level.ToString());
            form.AddField("endless_time" , Player_Motion.time.ToString());

            StartCoroutine(UserInfo(new WWW (url, form)));
            Debug.Log(form.ToString());
            
        }
    }
	
	IEnumerator UserInfo(WWW request)
	{
		yield return request;
        // Success needs both no transport error and a body without the substring "error"; any
        // reply containing that word anywhere, even inside a user name, takes the else branch.
        if(request.error == null && !request.text.ToString().Contains("error"))
		{
			IDictionary search = (IDictionary)Json.Deserialize(request.text);
			IList data = (IList)search["data"];

            // Each entry overwrites the same fields, so with several entries the last one wins; an
            // empty list leaves the fields unchanged, and their previous values (possibly empty)
            // are what gets saved.
            foreach (IDictionary userinfo in data) 
            {          
                UserToken = userinfo["user_access_token"].ToString();
                userID = userinfo["user_id"].ToString();
                userName = userinfo["user_name"].ToString();
                userImageURL = userinfo["user_image"].ToString();
                userStatus = userinfo["status"].ToString();
                Debug.Log(userName);
            }

            PlayerPrefs.SetString("userToken", UserToken);

            // Unity defers Destroy to the end of the frame, so the panel creation below still
            // runs.
            Destroy(gameObject);
            GameObject Challanges = Instantiate(Resources.Load("Challanges_Pannel")) as GameObject;
            Challanges.transform.parent = MCamera.transform;
            Challanges.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
        }
        else
        {
            Debug.Log("fb registered error" + request.text);
        }
        
    }
    
    public void CallFBLogin()
    {
        popupWait();
        Debug.Log("in login facebook");
        FB.Login("email,publish_actions", LoginCallback);
    }

    public void cross()
    {

        Destroy(gameObject);
        // Instantiate names copies with a "(Clone)" suffix; renaming makes the panel findable as
        // "HomePanel".
        GameObject homePanel = Instantiate (Resources.Load ("HomePanel"), Vector3.zero, Quaternion.identity) as GameObject;
        homePanel.name = "HomePanel";
        homePanel.transform.parent = MCamera.transform;
        homePanel.transform.localScale = new Vector3(1,1,1);
    }
  
    void LoginCallback(FBResult result)
    {
        Debug.Log("fb callback" + result.Text);
        Debug.Log("fb callback" + result.ToString());
        // Three outcomes are handled: an error, a cancellation (no error but no session), or a
        // successful login. Both failure branches relabel the wait popup and remove it after 2
        // seconds.
        if (result.Error != null)
        {
            Time.timeScale = 1;
            // Matches the name Unity gives the copy made in popupWait.
            GameObject popupWait = GameObject.Find("popup(Clone)");
            popupWait.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "LOGIN FAILED";
            Destroy(popupWait, 2f);
        }
        else if (!FB.IsLoggedIn)
        {
            Time.timeScale = 1;
            GameObject popupWait = GameObject.Find("popup(Clone)");
            popupWait.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "LOGIN CANCELLED";
            Destroy(popupWait, 2f);
        }
        else
        {
            Destroy(GameObject.Find("popup(Clone)"));
            if (_TEST.CheckConnectionViaTCPSocket())
            {
                userRegistration();

            }
            else
            {
                Debug.Log("Login cancelled by Player");
                // Clears the connectionFailed label 7 seconds later.
                Invoke("clearMessagePopup", 7);
            }

        }

    }

    void clearMessagePopup()
    {
        Debug.Log("no label");
        GameObject.Find("connectionFailed").GetComponent<UILabel>().text = string.Empty;
    }
   
    void popupWait()
    {
        // The copy is named "popup(Clone)", which LoginCallback uses to find it;
        // fbConnect_Panel(Clone) must already exist under Camera, or the Find below returns null
        // and reading its transform throws.
        GameObject popupWait = Instantiate(Resources.Load("popup")) as GameObject;
        popupWait.transform.parent = GameObject.Find("Camera/fbConnect_Panel(Clone)").transform;
        popupWait.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        popupWait.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "PLEASE WAIT...";
    }
}
