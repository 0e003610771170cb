/*
 * Runs the game-over screen: it pauses play, reports the finished run to a web API, and its button
 * handlers tear down the gameplay objects and rebuild either a level or the home screen. Start
 * reads static state left by gameplay (homeScreenScript.Mode, Player_Motion times,
 * LevelSelect_Script.levelNum, myChallangePlayer fields) to choose a request: a score upload in
 * modes 0 and 1, or a challenge send or completion in mode 2. Each request is a WWW POST that a
 * coroutine waits on and then only logs. Most handlers follow one pattern: reset Player_Motion
 * statics, destroy objects found by name, then instantiate Resources prefabs and rename them so
 * later lookups by name still find them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using System.Net.NetworkInformation;
using System;

public class Gameover_script : MonoBehaviour
{

    /// <summary>
    /// Prefab loaded from Resources in Start.
    /// </summary>
    GameObject _parent;
    /// <summary>
    /// Prefab loaded in Start; replayBtnPressed instantiates it as "parent1" when level 4 restarts.
    /// </summary>
    GameObject _parent1;
    GameObject MCamera;

    /// <summary>
    /// Set in Start from the component on the scene object named "API".
    /// </summary>
    ConnectivityTest internetCheck;

    /// <summary>
    /// Each request URL is this base plus "index.php?action=&lt;name&gt;".
    /// </summary>
    private string baseurl = "https://api.superjet.example/v1/";


    /// <summary>
    /// Start sets this instance's endpoint. Each upload below is sent only when
    /// CheckConnectionViaTCPSocket returns true.
    /// </summary>
    ConnectivityTest _TEST = new ConnectivityTest();

    /// <summary>
    /// Passes three strings to the static method "StaticMethod" of the named Java class through
    /// JNI. The using block disposes the Java class reference afterwards. This only works in an
    /// Android build.
    /// </summary>
    public void AndroidCallStatic(string level_name, string url_image, string description)
    {
        Debug.Log("in homscreen 1");
        using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.example.facebookactivity.fbactivity"))
        {
            Debug.Log("in homscreen 2");
            pluginClass.CallStatic("StaticMethod", new object[] { level_name, url_image, description });
        }
        Debug.Log("in homscreen 3");
    }

    /// <summary>
    /// Awake runs before OnEnable and Start, so the ad binding is set up before OnEnable can
    /// request an interstitial on the first activation.
    /// </summary>
    void Awake()
    {
        Chartboost.CBBinding.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");

    }

    // Use this for initialization
    void Start()
    {

        FlurryAgent.Instance.logEvent("Screen Gameover");

        // Seeds the game-over counter on first use. OnEnable runs before Start, so on the very
        // first activation OnEnable has already read the missing key as 0 and stored 1.
        if (!PlayerPrefs.HasKey("gameoverAds"))
        {
            PlayerPrefs.SetInt("gameoverAds", 0);
        }
        // Freezes time-scaled gameplay while this screen is up. replayBtnPressed sets it back to
        // 1.
        Time.timeScale = 0f;

        // Clears the static flag so the next run can use a quick revive again.
        QuickRepairScript.QuickReviveUsed = false;
        internetCheck = GameObject.Find("API").GetComponent<ConnectivityTest>();
        _TEST._IP = "203.0.113.10";
        _TEST._port = 80;


        _parent = Resources.Load("parent") as GameObject;
        _parent1 = Resources.Load("parent1") as GameObject;


        MCamera = GameObject.Find("HomeScreenUI/Camera");

        // Mode 0 uploads the classic time and mode 1 the level time, both through sendScore.
        if (homeScreenScript.Mode == 0 || homeScreenScript.Mode == 1)
        {
            if (_TEST.CheckConnectionViaTCPSocket())
            {

                sendScore();
            }

        }

        if (homeScreenScript.Mode == 2)
        {
            Debug.Log("game over id" + challenge_player.friendId);
            Debug.Log("time is :" + Player_Motion.timeChallenge);
            Debug.Log(myChallangePlayer.gameid);
            if (_TEST.CheckConnectionViaTCPSocket())
            {
                // Any value other than 1 means this player is starting a challenge and sends their
                // time to the friend. A value of 1 means they are answering a challenge, so their
                // time is compared with the friend's.
                if (myChallangePlayer.mychallangeCheck != 1)
                {
                    sendChallange();
                }
                if (myChallangePlayer.mychallangeCheck == 1)
                {

                    float FriendTime;
                    // If friendtime does not parse, TryParse leaves FriendTime at 0, so any
                    // positive time takes the "2" branch.
                    float.TryParse(myChallangePlayer.friendtime, out FriendTime);

                    // A time strictly greater than the friend's sends "2", and a tie or lower time
                    // sends "3". For example, friend "12.5" and player 14.0 gives "2". The check
                    // is reset to 0 before sending, so a second game over does not complete the
                    // same game again.
                    if (Player_Motion.timeChallenge > FriendTime)
                    {
                        Debug.Log("yes");
                        myChallangePlayer.mychallangeCheck = 0;

                        sendChallangeComplete("2");
                    }
                    else if (Player_Motion.timeChallenge <= FriendTime)
                    {
                        Debug.Log("no");
                        myChallangePlayer.mychallangeCheck = 0;
                        sendChallangeComplete("3");
                    }

                }

            }
        }
    }


    /// <summary>
    /// Runs each time the screen is enabled. It counts game-over screens in PlayerPrefs and hides
    /// one life sprite.
    /// </summary>
    void OnEnable()
    {
        GameObject.Find("life1/life1on").GetComponent<UISprite>().enabled = false;
        PlayerPrefs.SetInt("gameoverAds", PlayerPrefs.GetInt("gameoverAds") + 1);

        Debug.Log("addscount" + PlayerPrefs.GetInt("gameoverAds"));

        // An interstitial is requested only after the counter passes 3, so the first three
        // game-over screens show none and every later one does. No shown code resets the counter.
        if (PlayerPrefs.GetInt("gameoverAds") > 3)
        {

            FlurryAgent.Instance.logEvent("Ads");

            Debug.Log("addscountsuccces");

            Chartboost.CBBinding.showInterstitial("Default");
          

        }

        // In classic mode, moves the four buttons into one row at y = -288.
        if (homeScreenScript.Mode == 0)
        {
            GameObject.Find("homeBtn").transform.localPosition = new Vector3(-125.05f, -288f, 0);
            GameObject.Find("replayBtn").transform.localPosition = new Vector3(-2.15f, -288f, 0);
            GameObject.Find("storeBtn").transform.localPosition = new Vector3(122.5f, -288f, 0);
            GameObject.Find("leaderBoardBtn").transform.localPosition = new Vector3(242.15f, -288f, 0);
        }


    }



    void Update()
    {

    }





    /// <summary>
    /// Called from Start in modes 0 and 1, and only when logged in to Facebook. It posts the stored
    /// "userToken", both the classic and endless times as strings, and the level number in the same
    /// form.
    /// </summary>
    void sendScore()
    {

        Debug.Log("inscore");

        string url = baseurl + "index.php?action=InsertTimeUsinguserAccessToken";
        if (FB.IsLoggedIn)
        {
            Debug.Log("in send challange");
            WWWForm form = new WWWForm();

            form.AddField("useraccesstoken", PlayerPrefs.GetString("userToken"));
            form.AddField("classic_time", Player_Motion.timeClassic.ToString());
            form.AddField("level", LevelSelect_Script.levelNum);
            form.AddField("endless_time", Player_Motion.time.ToString());

            StartCoroutine(dataBack(new WWW(url, form)));
            Debug.Log(form.ToString());

        }

    }

    /// <summary>
    /// Waits for the request, then parses the body with MiniJSON as an object holding a "data"
    /// array. It logs once per entry. A transport error, or any body containing "error", goes to
    /// the error log.
    /// </summary>
    IEnumerator dataBackCall(WWW request)
    {

        yield return request;

        if (request.error == null && !request.text.ToString().Contains("error"))
        {

            IDictionary search = (IDictionary)MiniJSON.Json.Deserialize(request.text);
            IList data = ((IList)search["data"]);

            foreach (IDictionary userinfo in data)
            {
                Debug.Log("success" + request.text);

            }


        }
        else
        {
            Debug.Log("error gameover" + request.text);
        }


    }



    /// <summary>
    /// Starts a challenge against challenge_player.friendId with this run's challenge time.
    /// race_status and level are sent as the fixed string "0".
    /// </summary>
    void sendChallange()
    {
        string url = baseurl + "index.php?action=sendChallengeUsingAccesstoken";
        if (FB.IsLoggedIn)
        {
            Debug.Log("in send challange");
            WWWForm form = new WWWForm();

            form.AddField("useraccesstoken", PlayerPrefs.GetString("userToken"));
            form.AddField("opponent_id", challenge_player.friendId);
            form.AddField("race_status", "0");
            form.AddField("sender_time", Player_Motion.timeChallenge.ToString());
            form.AddField("level", "0");

            StartCoroutine(dataBack(new WWW(url, form)));
            Debug.Log(form.ToString());
        }

    }

    /// <summary>
    /// Response handler shared by sendScore and sendChallange. It yields until the WWW finishes and
    /// treats a null error with no "error" text in the body as success. It then expects a JSON
    /// object whose "data" value is a list, and logs each element.
    /// </summary>
    IEnumerator dataBack(WWW request)
    {

        yield return request;
        Debug.Log("gameoverf" + request.text);
        if (request.error == null && !request.text.ToString().Contains("error"))
        {

            IDictionary search = (IDictionary)MiniJSON.Json.Deserialize(request.text);
            IList data = ((IList)search["data"]);

            foreach (IDictionary userinfo in data)
            {
                Debug.Log("success" + request.text);

            }


        }
        else
        {
            Debug.Log("error gameover" + request.text);
        }


    }


    /// <summary>
    /// Reports the answering player's time for myChallangePlayer.gameid. The caller passes "2" or
    /// "3" as is_opened, depending on how this time compares with the friend's.
    /// </summary>
    void sendChallangeComplete(string isopen)
    {
        string url = baseurl + "index.php?action=completionGame";
        if (FB.IsLoggedIn)
        {
            Debug.Log("in send challange");
            WWWForm form = new WWWForm();

            form.AddField("game_id", myChallangePlayer.gameid.ToString());
            form.AddField("is_opened", isopen);
            form.AddField("receiver_time", Player_Motion.timeChallenge.ToString());

            StartCoroutine(myChallenge(new WWW(url, form)));
            Debug.Log(form.ToString());
        }

    }

    /// <summary>
    /// Same success test and parsing as dataBack, used for the completion request.
    /// </summary>
    IEnumerator myChallenge(WWW request)
    {
        yield return request;
        Debug.Log("gameoverf" + request.text);
        if (request.error == null && !request.text.ToString().Contains("error"))
        {

            IDictionary search = (IDictionary)MiniJSON.Json.Deserialize(request.text);
            IList data = ((IList)search["data"]);

            foreach (IDictionary userinfo in data)
            {
                Debug.Log("success" + request.text);

            }


        }
        else
        {
            Debug.Log("error gameover" + request.text);
        }


    }

    /// <summary>
    /// Restores the time scale and the run statics that every replay needs, then rebuilds the
    /// gameplay objects. Only modes 1 and 0 rebuild anything. Any other mode only gets the resets
    /// and unpause.
    /// </summary>
    public void replayBtnPressed()
    {
        FlurryAgent.Instance.logEvent("Replay From Gameover");

        Time.timeScale = 1f;


        Player_Motion.classicStartGame = false; Player_Motion.transVal = 0f;
        Player_Motion.waveIndex = 0; Player_Motion.speedLevelIndex = 0; PowerUpControl.once = false;


		    // Level mode restarts the same level. The old root is found and destroyed before the
		    // new prefab is created, so GameObject.Find cannot pick up the new instance. Renaming
		    // then removes the "(Clone)" suffix so the name lookups elsewhere keep working.
		    if (homeScreenScript.Mode == 1)
		    {
            Player_Motion.time = 0f;
        if (LevelSelect_Script.levelNum == 1)
           {
            DestroyObject(GameObject.Find("MountainGamePlayUI"));
             LevelSelect_Script.levelNum = 1;
               GameObject levelMode = Instantiate(Resources.Load("MountainGamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;

               levelMode.transform.name = "MountainGamePlayUI";
               
            }
            else if (LevelSelect_Script.levelNum == 2)
            {

                // Level 2 also owns a separate "parent" object, which is recreated from Resources
                // after the level UI.
                Destroy(GameObject.Find("parent"));

                DestroyObject(GameObject.Find("IceGamePlayUI"));
                LevelSelect_Script.levelNum = 2;
             
                GameObject levelMode = Instantiate(Resources.Load("IceGamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
                levelMode.transform.name = "IceGamePlayUI";


                GameObject parent = Instantiate(Resources.Load("parent") as GameObject) as GameObject;
                parent.transform.name = "parent";
               
            }
            else if (LevelSelect_Script.levelNum == 3)
            {
                DestroyObject(GameObject.Find("OceanGamePlayUI"));
                LevelSelect_Script.levelNum = 3;
              
                GameObject levelMode = Instantiate(Resources.Load("OceanGamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
                levelMode.transform.name = "OceanGamePlayUI";
               
            }
            else if (LevelSelect_Script.levelNum == 4)
            {
                // Level 4's extra object is rebuilt from the prefab cached in _parent1 during
                // Start, before the level UI.
                Destroy(GameObject.Find("parent1"));
                DestroyObject(GameObject.Find("VolcanoGamePlayUI"));
                LevelSelect_Script.levelNum = 4;

                GameObject parent1 = Instantiate( _parent1 ) as GameObject;
                Debug.Log("parent1 = " + parent1);
                parent1.transform.name = "parent1";

                GameObject levelMode = Instantiate(Resources.Load("VolcanoGamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
                levelMode.transform.name = "VolcanoGamePlayUI";


                
               
            }
            else if (LevelSelect_Script.levelNum == 5)
            {
                DestroyObject(GameObject.Find("GamePlayUI"));
                LevelSelect_Script.levelNum = 5;
              
               GameObject levelMode = Instantiate(Resources.Load("GamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
                levelMode.transform.name = "GamePlayUI";

               

            }

            else if (LevelSelect_Script.levelNum == 6)
            {
                DestroyObject(GameObject.Find("JungleGamePlayUI"));
                LevelSelect_Script.levelNum = 6;

                GameObject levelMode = Instantiate(Resources.Load("JungleGamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
                levelMode.transform.name = "JungleGamePlayUI";

            }
            else if (LevelSelect_Script.levelNum == 7)
            {
                DestroyObject(GameObject.Find("SpaceGamePlayUI"));
                LevelSelect_Script.levelNum = 7;

                GameObject levelMode = Instantiate(Resources.Load("SpaceGamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
                levelMode.transform.name = "SpaceGamePlayUI";

            }
        }
        else
		if (homeScreenScript.Mode == 0)
		{
            // Classic mode resets life to 3, time to 0 and level to 2.
            Debug.Log("jun oon");
            Player_Motion.timeClassic = 0;
            Player_Motion.level = 2;

            Player_Motion.classicLife = 3;
            Player_Motion.timeClassic = 0;
            Debug.Log("Classic mode");
            // Removes whichever level's UI is loaded, plus the extra object of level 2 or 4.
            if (LevelSelect_Script.levelNum == 1)
            {
                DestroyObject(GameObject.Find("MountainGamePlayUI"));


            }
            else if (LevelSelect_Script.levelNum == 2)
            {
                Destroy(GameObject.Find("parent"));
                DestroyObject(GameObject.Find("IceGamePlayUI"));
            }
            else if (LevelSelect_Script.levelNum == 3)
            {
                DestroyObject(GameObject.Find("OceanGamePlayUI"));

            }
            else if (LevelSelect_Script.levelNum == 4)
            {
                Destroy(GameObject.Find("parent1"));
                DestroyObject(GameObject.Find("VolcanoGamePlayUI"));
            }
            else if (LevelSelect_Script.levelNum == 5)
            {
                DestroyObject(GameObject.Find("GamePlayUI"));

            }

            else if (LevelSelect_Script.levelNum == 6)
            {
                DestroyObject(GameObject.Find("JungleGamePlayUI"));
            }
            else if (LevelSelect_Script.levelNum == 7)
            {
                DestroyObject(GameObject.Find("SpaceGamePlayUI"));
            }  
                // Classic mode always continues on the mountain prefab, whatever level was loaded.
                // For example, a classic run that ended with levelNum 6 destroys JungleGamePlayUI
                // and restarts as level 1.
                GameObject _classicMode = Instantiate(Resources.Load("MountainGamePlayUI") as GameObject) as GameObject;
                _classicMode.transform.name = "MountainGamePlayUI";
                LevelSelect_Script.levelNum = 1;

            
		}


        Debug.Log("restarted");
    }


    /// <summary>
    /// Resets the run statics and removes the screen's grandparent object, together with any level
    /// 2 or level 4 extra object. It then creates the home screen and names it "HomeScreenUI" so
    /// that path lookups such as "HomeScreenUI/Camera" resolve.
    /// </summary>
    public void homeBtnPressed()
    {

        FlurryAgent.Instance.logEvent("Main Menu From Gameover");
        Player_Motion.classicLife = 3;
        Player_Motion.classicStartGame = false; Player_Motion.waveIndex = 0; Player_Motion.speedLevelIndex = 0; Player_Motion.level = 2; PowerUpControl.once = false;
        Player_Motion.transVal = 0f;
        Destroy(gameObject.transform.parent.parent.gameObject);



        if (LevelSelect_Script.levelNum == 2)
        {
            Destroy(GameObject.Find("parent"));

        }

        if (LevelSelect_Script.levelNum == 4)
        {
            Destroy(GameObject.Find("parent1"));
        }

        GameObject homeScreenuIObject = Instantiate(Resources.Load("HomeScreenUI"), Vector3.zero, Quaternion.identity) as GameObject;

        homeScreenuIObject.transform.name = "HomeScreenUI";


    }

    /// <summary>
    /// Same teardown as homeBtnPressed, after which the home panel is replaced with the store
    /// panel.
    /// </summary>
    public void StoreBtnPressed()
    {

        FlurryAgent.Instance.logEvent("Store From Gameover");
        Player_Motion.classicLife = 3; Player_Motion.classicStartGame = false; Player_Motion.waveIndex = 0; Player_Motion.speedLevelIndex = 0; Player_Motion.level = 2; PowerUpControl.once = false;
        Player_Motion.transVal = 0f;

        Destroy(gameObject.transform.parent.parent.gameObject);
        if (LevelSelect_Script.levelNum == 2)
        {
            Destroy(GameObject.Find("parent"));

        }

        if (LevelSelect_Script.levelNum == 4)
        {
            Destroy(GameObject.Find("parent1"));
        }

        GameObject homeScreenuIObject = Instantiate(Resources.Load("HomeScreenUI"), Vector3.zero, Quaternion.identity) as GameObject;

        homeScreenuIObject.transform.name = "HomeScreenUI";

        // Removes the home panel so the store panel takes its place under the camera.
        Destroy(GameObject.Find("HomeScreenUI/Camera/HomePanel"));

        GameObject store_panel = Instantiate(Resources.Load("StorePanel"), Vector3.zero, Quaternion.identity) as GameObject;
        // Reparenting keeps the world transform, so local scale is set back to 1 afterwards.
        store_panel.transform.parent = GameObject.Find("HomeScreenUI/Camera").transform;
        store_panel.transform.localScale = new Vector3(1f, 1f, 1f);

        Debug.Log("Store");
    }

    /// <summary>
    /// Same teardown, then opens the level select panel in place of the home panel.
    /// </summary>
    public void LevelSelect()
    {
        FlurryAgent.Instance.logEvent("LevelSelectScreen From Gameover");

        Player_Motion.classicLife = 3; Player_Motion.classicStartGame = false; Player_Motion.speedLevelIndex = 0; Player_Motion.level = 2; Player_Motion.waveIndex = 0; PowerUpControl.once = false;

        Destroy(gameObject.transform.parent.parent.gameObject);//pausepanel
        if (LevelSelect_Script.levelNum == 2)
        {
            Destroy(GameObject.Find("parent"));

        }

        if (LevelSelect_Script.levelNum == 4)
        {
            Destroy(GameObject.Find("parent1"));
        }



        GameObject homeScreenuIObject = Instantiate(Resources.Load("HomeScreenUI"), Vector3.zero, Quaternion.identity) as GameObject;


        homeScreenuIObject.transform.name = "HomeScreenUI";


        Destroy(GameObject.Find("HomeScreenUI/Camera/HomePanel"));

        GameObject level_Select_Panel = Instantiate(Resources.Load("LevelSelectPanel")) as GameObject;

        level_Select_Panel.transform.parent = GameObject.Find("HomeScreenUI/Camera").transform;
        level_Select_Panel.transform.localScale = new Vector3(1f, 1f, 1f);





    }


    /// <summary>
    /// Same teardown, then opens a leaderboard panel at 0.95 scale in place of the home panel.
    /// </summary>
    public void LeaderBoard()
    {

        FlurryAgent.Instance.logEvent("Leaderboard From Gameover");
        Player_Motion.classicLife = 3;
        Player_Motion.classicStartGame = false;
        Player_Motion.level = 2;
        Player_Motion.waveIndex = 0;
        Player_Motion.speedLevelIndex = 0;
        PowerUpControl.once = false;
        Player_Motion.transVal = 0f;
        Destroy(gameObject.transform.parent.parent.gameObject);
        if (LevelSelect_Script.levelNum == 2)
        {
            Destroy(GameObject.Find("parent"));

        }

        if (LevelSelect_Script.levelNum == 4)
        {
            Destroy(GameObject.Find("parent1"));
        }

         GameObject homeScreenuIObject = Instantiate(Resources.Load("HomeScreenUI"), Vector3.zero, Quaternion.identity) as GameObject;

        homeScreenuIObject.transform.name = "HomeScreenUI";

        Destroy(GameObject.Find("HomeScreenUI/Camera/HomePanel"));

        // Level mode gets the per-level leaderboard prefab. Every other mode gets the general one.
        if (homeScreenScript.Mode == 1)
        {
            GameObject leaderBoard_Panel = Instantiate(Resources.Load("leaderBoard_panel_levels")) as GameObject;
            leaderBoard_Panel.transform.parent = GameObject.Find("HomeScreenUI/Camera").transform;
            leaderBoard_Panel.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
        }
        else
        {
            GameObject leaderBoard_Panel = Instantiate(Resources.Load("leaderBoard_panel")) as GameObject;
            leaderBoard_Panel.transform.parent = GameObject.Find("HomeScreenUI/Camera").transform;
            leaderBoard_Panel.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);


        }

    }

    /// <summary>
    /// Removes the screen and opens the challenges panel over a new home screen. Unlike the other
    /// navigation handlers, it resets no gameplay statics.
    /// </summary>
    public void ChallengeBtn()
    {
        FlurryAgent.Instance.logEvent("ChallengeScreen From Gameover");

        Destroy(gameObject.transform.parent.parent.gameObject);
        GameObject homeScreenuIObject = Instantiate(Resources.Load("HomeScreenUI"), Vector3.zero, Quaternion.identity) as GameObject;

        homeScreenuIObject.transform.name = "HomeScreenUI";

        Destroy(GameObject.Find("HomeScreenUI/Camera/HomePanel"));

        GameObject challangePannel = Instantiate(Resources.Load("Challanges_Pannel"), Vector3.zero, Quaternion.identity) as GameObject;

        challangePannel.transform.parent = GameObject.Find("HomeScreenUI/Camera").transform;
        challangePannel.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
    }

    /// <summary>
    /// When logged in, builds a share caption from the run time rounded to one decimal and hands it
    /// to the Java share call. For example, timeClassic 42.37 gives "42.4s in Classic Mode", and
    /// mode 1 with time 31.24 on level 3 gives "31.2s in Level 3 of Level Mode". In any other mode
    /// a logged-in press does nothing.
    /// </summary>
    public void FbBtnPressed()
    {
        FlurryAgent.Instance.logEvent("FB Activity Called");

        if (FB.IsLoggedIn)
        {
            
            
            if (homeScreenScript.Mode == 0)
            {
                Debug.Log("in homscreen script mode 0");
               AndroidCallStatic(Math.Round(Player_Motion.timeClassic, 1) + "s in Classic Mode", "http://media.superjet.example/jetSetter/v1/inc/144.png", "Get ready for an adventurous ride in a never ending mode. Score high by going past the obstacles. Use the power of shield and Turbo Boost to be invincible.");
                // The success popup appears as soon as the Java call returns. It does not wait for
                // any result from the share.
                popupShareSuccess();
            }
            else if (homeScreenScript.Mode == 1)
            {
                Debug.Log("in homscreen script mode 1");
                AndroidCallStatic(Math.Round(Player_Motion.time, 1) + "s in Level " + LevelSelect_Script.levelNum + " of Level Mode", "http://media.superjet.example/jetSetter/v1/inc/144.png", "Speed, power and adventure its there in Super Jet World. Make a score of 65 and let the next level unlock.Score high by going past the obstacles. Use the power of shield and Turbo Boost to be invincible.");
                popupShareSuccess();
            }

        }
        else
            popupNotFbLoggedIn();
    }

    /// <summary>
    /// Shows a short-lived popup under "Camera/popupPanel" at 0.6 scale with a login prompt, and
    /// schedules it for destruction after 2 seconds.
    /// </summary>
    private void popupNotFbLoggedIn()
    {
        GameObject popupInvite = Instantiate(Resources.Load("popupInvite")) as GameObject;
        popupInvite.transform.parent = GameObject.Find("Camera/popupPanel").transform;

        popupInvite.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        popupInvite.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "PLEASE LOGIN FIRST";
        Destroy(popupInvite, 2f);

    }

    /// <summary>
    /// Same popup as popupNotFbLoggedIn, with the share-success text.
    /// </summary>
    private void popupShareSuccess()
    {
        GameObject popupInvite = Instantiate(Resources.Load("popupInvite")) as GameObject;
        popupInvite.transform.parent = GameObject.Find("Camera/popupPanel").transform;

        popupInvite.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        popupInvite.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "SHARE SUCCESSFULL";
        Destroy(popupInvite, 2f);

    }
}
