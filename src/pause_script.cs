/*
 * Drives the in-game pause panel. At Start it saves the run's time for the current level and
 * reloads every level's saved time; Update then advances the stored LastLevel when a saved time is
 * over 65. The button handlers pause or resume through Time.timeScale, or reset the static run
 * state on Player_Motion, PowerUpControl and QuickRepairScript before destroying and loading UI
 * prefabs from Resources. Resume and replay set timeScale back to 1; home and leaderboard leave it
 * as it is.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class pause_script : MonoBehaviour {

    /// <summary>
    /// pausePanel is the object pauseBtnPressed activates.
    /// </summary>
    public GameObject player, pausePanel;
    homeScreenScript hss;
    /// <summary>
    /// Loaded in Start; the destroy calls below look up scene objects with those names through
    /// GameObject.Find instead.
    /// </summary>
    GameObject _parent, _parent1;
    /// <summary>
    /// Static, so every instance shares one copy of each level's saved time; Start refreshes them
    /// and Update reads them.
    /// </summary>
    static float scoreLevel1;
    static float scoreLevel2;
    static float scoreLevel3;
    static float scoreLevel4;
    static float scoreLevel5;
    static float scoreLevel6;
    static float scoreLevel7;

    // Use this for initialization
    void Start () {

        hss = FindObjectOfType(typeof(homeScreenScript)) as homeScreenScript;

        _parent = Resources.Load("parent") as GameObject;
        _parent1 = Resources.Load("parent1") as GameObject;

        // Stores Player_Motion.time as it stands when this component starts, under the key for the
        // level being played; a levelNum outside 1 to 7 writes nothing.
        if (LevelSelect_Script.levelNum == 1)
        {
            PlayerPrefs.SetFloat("prevScoreLevel1", Player_Motion.time);
        }
        else if (LevelSelect_Script.levelNum == 2)
        {
            PlayerPrefs.SetFloat("prevScoreLevel2", Player_Motion.time);
        }
        else if (LevelSelect_Script.levelNum == 3)
        {
            PlayerPrefs.SetFloat("prevScoreLevel3", Player_Motion.time);
        }
        else if (LevelSelect_Script.levelNum == 4)
        {
            PlayerPrefs.SetFloat("prevScoreLevel4", Player_Motion.time);
        }
        else if (LevelSelect_Script.levelNum == 5)
        {
            PlayerPrefs.SetFloat("prevScoreLevel5", Player_Motion.time);
        }
        else if (LevelSelect_Script.levelNum == 6)
        {
            PlayerPrefs.SetFloat("prevScoreLevel6", Player_Motion.time);
        }
        else if (LevelSelect_Script.levelNum == 7)
        {
            PlayerPrefs.SetFloat("prevScoreLevel7", Player_Motion.time);
        }

        // Reads all seven back, so the level just written is current; GetFloat gives 0 for a
        // missing key, which never passes the 65 check.
        scoreLevel1 = PlayerPrefs.GetFloat("prevScoreLevel1");
        scoreLevel2 = PlayerPrefs.GetFloat("prevScoreLevel2");
        scoreLevel3 = PlayerPrefs.GetFloat("prevScoreLevel3");
        scoreLevel4 = PlayerPrefs.GetFloat("prevScoreLevel4");
        scoreLevel5 = PlayerPrefs.GetFloat("prevScoreLevel5");
        scoreLevel6 = PlayerPrefs.GetFloat("prevScoreLevel6");
        scoreLevel7 = PlayerPrefs.GetFloat("prevScoreLevel7");
    }
	
	// Update is called once per frame
	void Update () {
        // This passes whenever Update runs at all, since Unity does not call Update on inactive
        // objects.
        if (gameObject.activeInHierarchy)
        {
            // Set every frame; this needs a parent with an AudioSource or it throws.
            gameObject.transform.parent.GetComponent<AudioSource>().volume = 0.7f;
      
            // Advances LastLevel by at most one step per frame: with LastLevel 1 and scoreLevel1
            // at 70 it becomes 2, and the next frame tests the level 2 branch. A time of exactly
            // 65 does not qualify, and there is no branch past LastLevel 7.
            if (scoreLevel1 > 65 && PlayerPrefs.GetInt("LastLevel") == 1)
            {
                PlayerPrefs.SetInt("LastLevel", 2);
            }
            else if (scoreLevel2 > 65 && PlayerPrefs.GetInt("LastLevel") == 2)
            {
                PlayerPrefs.SetInt("LastLevel", 3);
            }
            else if (scoreLevel3 > 65 && PlayerPrefs.GetInt("LastLevel") == 3)
            {
                PlayerPrefs.SetInt("LastLevel", 4);
            }
            else if (scoreLevel4 > 65 && PlayerPrefs.GetInt("LastLevel") == 4)
            {
                PlayerPrefs.SetInt("LastLevel", 5);
            }
            else if (scoreLevel5 > 65 && PlayerPrefs.GetInt("LastLevel") == 5)
            {
                PlayerPrefs.SetInt("LastLevel", 6);
            }
            else if (scoreLevel6 > 65 && PlayerPrefs.GetInt("LastLevel") == 6)
            {
                PlayerPrefs.SetInt("LastLevel", 7);
            }
        }        
	}

    /// <summary>
    /// Zeroing timeScale makes scaled deltaTime 0 and stops FixedUpdate, so gameplay freezes while
    /// the panel is shown.
    /// </summary>
    public void pauseBtnPressed()
    {
        FlurryAgent.Instance.logEvent("Pause Pressed");
        Time.timeScale = 0.0f;
        // If no object named startLabel exists, Find returns null and this line throws.
        GameObject.Find("startLabel").GetComponent<UILabel>().text = string.Empty;
        pausePanel.SetActive(true);
    }

    public void resumeBtnPressed()
    {
        FlurryAgent.Instance.logEvent("Resume Pressed");
        GameObject.Find("startLabel").GetComponent<UILabel>().text = string.Empty;

        // Deactivates the object this script is on, not the pausePanel field, then lets time run
        // again.
        gameObject.SetActive(false);
        Time.timeScale = 1.0f;
    }

    /// <summary>
    /// Restores time, clears the run's statics, then rebuilds UI. In Mode 1 the current level's
    /// prefab is destroyed and re-created; in Mode 0 the current level's UI is removed and play
    /// restarts on the mountain prefab with levelNum set to 1.
    /// </summary>
    public void replayBtnPressed()
    {
        FlurryAgent.Instance.logEvent("Replay Selected pressed Pause");
        // Unlike the home and leaderboard paths, this one also clears QuickStore and both timers.
        Time.timeScale = 1.0f;

        Player_Motion.classicStartGame = false;
        Player_Motion.transVal = 0;
        Player_Motion.waveIndex = 0;
        Player_Motion.speedLevelIndex = 0;
        PowerUpControl.once = false;
        QuickRepairScript.QuickReviveUsed = false;
        QuickRepairScript.QuickStore = false;
        Player_Motion.time = 0.0f;
        Player_Motion.timeClassic = 0.0f;

        if (homeScreenScript.Mode == 1)
        {
            if (LevelSelect_Script.levelNum == 1)       // mountain powstyle
            {
                GameObject.DestroyObject(GameObject.Find("MountainGamePlayUI"));

                // Reassigns the value just tested, so levelNum is unchanged.
                LevelSelect_Script.levelNum = 1;
                // Destroy only takes effect at the end of the frame, so old and new briefly
                // coexist; the rename strips the "(Clone)" suffix Instantiate adds, so later Find
                // calls by name match.
                GameObject go = Instantiate(Resources.Load("MountainGamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.name = "MountainGamePlayUI";
            }
            else if (LevelSelect_Script.levelNum == 2)  // Ice tile pop style
            {
                // Levels 2 and 4 also destroy a separately found object named parent or parent1.
                Destroy(GameObject.Find("parent"));
                GameObject.DestroyObject(GameObject.Find("IceGamePlayUI"));

                LevelSelect_Script.levelNum = 2;
                GameObject go = Instantiate(Resources.Load("IceGamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.name = "IceGamePlayUI";
            }
            else if (LevelSelect_Script.levelNum == 3)      // ocean pop style
            {
                GameObject.DestroyObject(GameObject.Find("OceanGamePlayUI"));

                LevelSelect_Script.levelNum = 3;
                GameObject go = Instantiate(Resources.Load("OceanGamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.name = "OceanGamePlayUI";
            }

            else if (LevelSelect_Script.levelNum == 4)      // Volcano pop style
            {
                Destroy(GameObject.Find("parent1"));
                GameObject.DestroyObject(GameObject.Find("VolcanoGamePlayUI"));

                LevelSelect_Script.levelNum = 4;
                GameObject go = Instantiate(Resources.Load("VolcanoGamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.name = "VolcanoGamePlayUI";
            }
            else if (LevelSelect_Script.levelNum == 5)
            {
                GameObject.DestroyObject(GameObject.Find("GamePlayUI"));

                LevelSelect_Script.levelNum = 5;
                GameObject go = Instantiate(Resources.Load("GamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.name = "GamePlayUI";
            }
            else if (LevelSelect_Script.levelNum == 6)
            {
                GameObject.DestroyObject(GameObject.Find("JungleGamePlayUI"));

                LevelSelect_Script.levelNum = 6;
                GameObject go = Instantiate(Resources.Load("JungleGamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.name = "JungleGamePlayUI";
            }
            else if (LevelSelect_Script.levelNum == 7)      // space pop style
            {
                GameObject.DestroyObject(GameObject.Find("SpaceGamePlayUI"));

                LevelSelect_Script.levelNum = 7;
                GameObject go = Instantiate(Resources.Load("SpaceGamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.name = "SpaceGamePlayUI";
            }
        }
        else if (homeScreenScript.Mode == 0)
        {
            // Classic restart resets lives to 3 and level to 2, the same values the home and
            // leaderboard paths set.
            Debug.Log("jun oon");
            Player_Motion.timeClassic = 0.0f;
            Player_Motion.level = 2;
            Player_Motion.classicLife = 3;

            Debug.Log("Classic mode");

            if (LevelSelect_Script.levelNum == 1)       // mountain powstyle
            {
                GameObject.DestroyObject(GameObject.Find("MountainGamePlayUI"));
            }
            else if (LevelSelect_Script.levelNum == 2)  // Ice tile pop style
            {
                Destroy(GameObject.Find("parent"));
                GameObject.DestroyObject(GameObject.Find("IceGamePlayUI"));
            }
            else if (LevelSelect_Script.levelNum == 3)   // ocean pop style
            {
                GameObject.DestroyObject(GameObject.Find("OceanGamePlayUI"));
            }
            else if (LevelSelect_Script.levelNum == 4)  // Volcano pop style
            {
                Destroy(GameObject.Find("parent1"));
                GameObject.DestroyObject(GameObject.Find("VolcanoGamePlayUI"));
            }
            else if (LevelSelect_Script.levelNum == 5)
            {
                GameObject.DestroyObject(GameObject.Find("GamePlayUI"));
            }
            else if (LevelSelect_Script.levelNum == 6)
            {
                GameObject.DestroyObject(GameObject.Find("JungleGamePlayUI"));
            }
            else if (LevelSelect_Script.levelNum == 7) // space pop style
            {
                GameObject.DestroyObject(GameObject.Find("SpaceGamePlayUI"));
            }

            // This Instantiate overload keeps the prefab's own position and rotation, unlike the
            // Vector3.zero calls above.
            GameObject go = Instantiate(Resources.Load("MountainGamePlayUI") as GameObject) as GameObject;
            go.transform.name = "MountainGamePlayUI";
            LevelSelect_Script.levelNum = 1;
        }
        Debug.Log("restarted");
    }

    /// <summary>
    /// Resets the run's statics, destroys the object two levels above this one, and loads
    /// HomeScreenUI; it throws if this object has fewer than two ancestors.
    /// </summary>
    public void homeBtnPressed()
    {
        FlurryAgent.Instance.logEvent("Home Pressed From Pause");
        Player_Motion.classicLife = 3;
        Player_Motion.classicStartGame = false;
        Player_Motion.transVal = 0;
        Player_Motion.waveIndex = 0;
        Player_Motion.speedLevelIndex = 0;
        Player_Motion.level = 2;
        PowerUpControl.once = false;
        QuickRepairScript.QuickReviveUsed = false;
        
        Destroy(gameObject.transform.parent.parent.gameObject);

        // Only levels 2 and 4 have the extra parent or parent1 object to remove.
        if (LevelSelect_Script.levelNum == 2)
        {
            Destroy(GameObject.Find("parent"));
        }

        if (LevelSelect_Script.levelNum == 4)
        {
            Destroy(GameObject.Find("parent1"));
        }
        GameObject go = Instantiate(Resources.Load("HomeScreenUI"), Vector3.zero, Quaternion.identity) as GameObject;
        go.transform.name = "HomeScreenUI";
        Debug.Log("Current level of the player is = " + LevelSelect_Script.levelNum);
    }

    /// <summary>
    /// Same teardown as homeBtnPressed, then swaps the home panel for a leaderboard panel: the
    /// per-level one for Mode 1, the other for any other mode.
    /// </summary>
    public void LeaderBoard()
    {
        FlurryAgent.Instance.logEvent("Leaderboard Pressed From Pause");
        Player_Motion.classicLife = 3;
        Player_Motion.classicStartGame = false;
        Player_Motion.transVal = 0;
        Player_Motion.level = 2;
        Player_Motion.waveIndex = 0;
        Player_Motion.speedLevelIndex = 0;
        PowerUpControl.once = false;
        QuickRepairScript.QuickReviveUsed = false;

        Destroy(gameObject.transform.parent.parent.gameObject);

        if (LevelSelect_Script.levelNum == 2)
        {
            Destroy(GameObject.Find("parent"));
        }

        if (LevelSelect_Script.levelNum == 4)
        {
            Destroy(GameObject.Find("parent1"));
        }

        GameObject go = Instantiate(Resources.Load("HomeScreenUI"), Vector3.zero, Quaternion.identity) as GameObject;
        go.transform.name = "HomeScreenUI";
        // Instantiate builds the new HomeScreenUI at once, so this path lookup finds its HomePanel
        // in the same frame.
        Destroy(GameObject.Find("HomeScreenUI/Camera/HomePanel"));
        if (homeScreenScript.Mode == 1)
        {
            GameObject leaderPanel = Instantiate(Resources.Load("leaderBoard_panel_levels")) as GameObject;
            // Assigning transform.parent keeps the world position; the scale is then set to 0.95
            // in the parent's local space.
            leaderPanel.transform.parent = GameObject.Find("HomeScreenUI/Camera").transform;
            leaderPanel.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
        }
        else
        {
            GameObject leaderPanel = Instantiate(Resources.Load("leaderBoard_panel")) as GameObject;
            leaderPanel.transform.parent = GameObject.Find("HomeScreenUI/Camera").transform;
            leaderPanel.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
        }
    }
}
