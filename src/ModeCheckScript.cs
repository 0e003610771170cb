/*
 * Shows or hides game-over screen elements each frame according to the static
 * homeScreenScript.Mode. Start caches two child stripes and several buttons, then hides the
 * challenge buttons, the level-select button and both stripes. Update then turns on the set that
 * belongs to mode 0, 1 or 2, and leaves everything unchanged for any other mode value.
 */
using UnityEngine;

public class ModeCheckScript : MonoBehaviour {
	private GameObject levelStrip;
	private GameObject SpeedLevelClassic;
	private GameObject levelSelect;
	private GameObject speedLevel;
	private GameObject leaderBoard;
	private GameObject replay;
	private GameObject fbShare;
	private GameObject store;
	private GameObject challenge;
	private GameObject challengeHome;
	private GameObject home;
	void Start()
	{
		// FindChild searches among this object's children by name; if a name is missing, reading
		// .gameObject on the null result throws.
		levelStrip = transform.FindChild("gameoverStripe").gameObject;
		SpeedLevelClassic = transform.FindChild("speedLevelStripe").gameObject;
		// GameObject.Find only returns active objects, so the buttons are cached here while still
		// active; later lookups would fail for the ones Start deactivates.
		leaderBoard = GameObject.Find("leaderBoardBtn");
		replay = GameObject.Find("replayBtn");
		levelSelect = GameObject.Find("levelSelectBtn");
		fbShare = GameObject.Find("fbShareBtn");
		store = GameObject.Find("storeBtn");
		home = GameObject.Find("homeBtn");

		challenge = GameObject.Find("challengeBtn");
		challengeHome = GameObject.Find("ChallengehomeBtn");

		challenge.SetActive (false);
		challengeHome.SetActive (false);

		levelSelect.SetActive (false);
		levelStrip.SetActive(false);
		SpeedLevelClassic.SetActive(false);
	}
	void Update()
	{
		if (homeScreenScript.Mode == 0) 
		{
				levelStrip.SetActive(true);
				SpeedLevelClassic.SetActive(false);
				levelSelect.SetActive (false);
		}
		else if (homeScreenScript.Mode == 1) 
		{
				levelStrip.SetActive(false);
				SpeedLevelClassic.SetActive(true);
				levelSelect.SetActive (true);
		}
		else if (homeScreenScript.Mode == 2) 
		{

			// Mode 2 hides the leaderboard, replay, share, store and home buttons, and no branch
			// here turns them back on.
			SpeedLevelClassic.SetActive(true);

				challenge.SetActive (true);
				challengeHome.SetActive (true);

				levelStrip.SetActive(false);
				levelSelect.SetActive (false);
				leaderBoard.SetActive (false);
				replay.SetActive (false);
				fbShare.SetActive (false);
				store.SetActive (false);
				home.SetActive (false);
		}
	}
}
