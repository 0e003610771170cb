using UnityEngine;

/// <summary>
/// A row of the "my challenges" list (prefab myChallengePlayer), named by its index in
/// myChallangesScript.challengFriends. Accepting it plays the challenge against the host's time;
/// Gameover_script then sends the completion for gameid.
/// </summary>
public class myChallangePlayer : MonoBehaviour
{
	public static string gameid;
	public static string friendtime;
	public static int mychallangeCheck;

	public void acceptChallange()
	{
		int index;
		int.TryParse(base.name, out index);
		myChallangesScript.challanges challange = GameObject.Find("myChallanges_Pannel(Clone)").GetComponent<myChallangesScript>().challengFriends[index];
		gameid = challange.gameID;
		friendtime = challange.hostTime;
		mychallangeCheck = 1;
		homeScreenScript.Mode = 2;
		homeScreenScript.NewRun();
		// From here on as challangesPanel.startButton.
		LevelSelect_Script.levelNum = 1;
		Destroy(GameObject.Find("HomeScreenUI"));
		GameObject go = Instantiate(Resources.Load("MountainGamePlayUI") as GameObject) as GameObject;
		go.transform.name = "MountainGamePlayUI";
		Debug.Log("Challenge accepted " + gameid);
	}
}
