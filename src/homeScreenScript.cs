using UnityEngine;

/// <summary>
/// Home panel of HomeScreenUI. It holds the game mode and opens the classic run, the level select,
/// the friend challenge (through the Facebook connect panel), the store, the leaderboard and the
/// power-up counts.
/// </summary>
public class homeScreenScript : MonoBehaviour {

	/// <summary>
	/// 0 classic, 1 level mode, 2 friend challenge.
	/// </summary>
	public static int Mode;

	public void ClassicMode()
	{
		Mode = 0;
		NewRun();
		LevelSelect_Script.levelNum = 1;
		Destroy(GameObject.Find("HomeScreenUI"));
		GameObject go = Instantiate(Resources.Load("MountainGamePlayUI"), Vector3.zero, Quaternion.identity) as GameObject;
		go.transform.name = "MountainGamePlayUI";
	}

	public void LevelMode()
	{
		Mode = 1;
		OpenPanel("LevelSelectPanel", 1f);
	}

	/// <summary>
	/// Fb_login on the connect panel opens Challanges_Pannel once the player is signed in.
	/// </summary>
	public void ChallengeMode()
	{
		Mode = 2;
		NewRun();
		OpenPanel("fbConnect_Panel", 1f);
	}

	public void Store()
	{
		OpenPanel("StorePanel", 1f);
	}

	public void LeaderBoard()
	{
		OpenPanel("leaderBoard_panel", 0.95f);
	}

	public void PowerUps()
	{
		OpenPanel("PowerUpPanel", 1f);
	}

	/// <summary>
	/// Clears what a past run leaves in statics, as the replays do. All three timers must be 0 for
	/// the new Player_Motion to reset its lives and game-over flag.
	/// </summary>
	public static void NewRun()
	{
		Player_Motion.time = 0f;
		Player_Motion.timeClassic = 0f;
		Player_Motion.timeChallenge = 0f;
		Player_Motion.classicStartGame = false;
		Player_Motion.transVal = 0f;
		Player_Motion.waveIndex = 0;
		Player_Motion.speedLevelIndex = 0;
		Player_Motion.level = 2;
		Player_Motion.classicLife = 3;
		PowerUpControl.once = false;
		QuickRepairScript.QuickReviveUsed = false;
		QuickRepairScript.QuickStore = false;
	}

	void OpenPanel(string panelName, float scale)
	{
		Destroy(GameObject.Find("HomeScreenUI/Camera/HomePanel"));
		GameObject panel = Instantiate(Resources.Load(panelName), Vector3.zero, Quaternion.identity) as GameObject;
		panel.transform.parent = GameObject.Find("HomeScreenUI/Camera").transform;
		panel.transform.localScale = new Vector3(scale, scale, scale);
	}
}
