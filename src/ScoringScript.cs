/*
 * Saves the run's final time to PlayerPrefs when this score object starts. The time goes under a
 * per-level key, and the classic time is always saved as well. While the object named
 * gameover_panel is active, Update writes the rounded score for the current mode into this
 * object's UILabel every frame. On levels 2 and 4 it also destroys that level's extra parent and
 * freezes time.
 */
using UnityEngine;

public class ScoringScript : MonoBehaviour {

	public GameObject speedLevelClassic, speedLevel;

	Player_Motion pm;

	// Use this for initialization
	void Start () {
		pm = FindObjectOfType (typeof(Player_Motion)) as Player_Motion;

		// Only levels 1 to 7 have a per-level key, so any other level saves just the classic time.
		if (LevelSelect_Script.levelNum == 1) {
			PlayerPrefs.SetFloat("prevScoreLevel1", Player_Motion.time);
		} else if (LevelSelect_Script.levelNum == 2) {
			PlayerPrefs.SetFloat("prevScoreLevel2", Player_Motion.time);
		} else if (LevelSelect_Script.levelNum == 3) {
			PlayerPrefs.SetFloat("prevScoreLevel3", Player_Motion.time);
		} else if (LevelSelect_Script.levelNum == 4) {
			PlayerPrefs.SetFloat("prevScoreLevel4", Player_Motion.time);
		} else if (LevelSelect_Script.levelNum == 5) {
			PlayerPrefs.SetFloat("prevScoreLevel5", Player_Motion.time);
		} else if (LevelSelect_Script.levelNum == 6) {
			PlayerPrefs.SetFloat("prevScoreLevel6", Player_Motion.time);
		} else if (LevelSelect_Script.levelNum == 7) {
			PlayerPrefs.SetFloat("prevScoreLevel7", Player_Motion.time);
			}

		//Determine Classic Score
		PlayerPrefs.SetFloat ("prevScoreClassic", Player_Motion.timeClassic);
		}
	
	// Update is called once per frame
	void Update () {
		// GameObject.Find returns null for inactive objects, so gameover_panel must be active
		// whenever this runs.
		if (GameObject.Find ("gameover_panel").activeInHierarchy) {

			if(LevelSelect_Script.levelNum == 2){
				Destroy(GameObject.Find("parent"));
				Time.timeScale = 0;
				}

			if(LevelSelect_Script.levelNum == 4){
				Destroy(GameObject.Find("parent1"));
				Time.timeScale = 0;
				}
			
			Calculate();
		}
	}

	void Calculate() {
		// Mode 1 shows time and speedLevelIndex, mode 0 shows timeClassic and waveIndex, and any
		// other mode shows timeChallenge only. Math.Round rounds half to even, so 12.5 shows as
		// 12.
		if (homeScreenScript.Mode == 1) {
			gameObject.GetComponent<UILabel>().text = System.Math.Round (Player_Motion.time, 0).ToString() + "";

			speedLevelClassic.GetComponent<UILabel>().text = Player_Motion.speedLevelIndex.ToString ();
		
		} else if (homeScreenScript.Mode == 0){
			gameObject.GetComponent<UILabel>().text = System.Math.Round (Player_Motion.timeClassic, 0).ToString() + "";
			
			speedLevel.GetComponent<UILabel>().text = Player_Motion.waveIndex.ToString ();

		} else {
			gameObject.GetComponent<UILabel>().text = System.Math.Round (Player_Motion.timeChallenge, 0).ToString() + "";
			}
	}
	}
