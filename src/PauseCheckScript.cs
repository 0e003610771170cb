/*
 * Every frame this shows either the challenge pause buttons in Mode 2 or the normal home, resume
 * and replay buttons, never both sets.
 */
using UnityEngine;

public class PauseCheckScript : MonoBehaviour {
	
	GameObject home, resume, restart;
	GameObject Chome, Cresume;

	/// <summary>
	/// The references are taken before the challenge buttons are hidden, because GameObject.Find
	/// skips inactive objects. Update reactivates the buttons through these stored references.
	/// </summary>
	void Start () {
		home = GameObject.Find("homeBtn");
		resume = GameObject.Find("resumeBtn");
		restart = GameObject.Find("replayBtn");

		Chome = GameObject.Find ("challengehomeBtn");
		Cresume = GameObject.Find ("ChallengeresumeBtn");
		
		Chome.SetActive(false);
		Cresume.SetActive(false);
	}
	
	void Update () {
		if(homeScreenScript.Mode == 2) {
			Chome.SetActive(true);
			Cresume.SetActive(true);
			
			home.SetActive(false);
			resume.SetActive(false);
			restart.SetActive(false);
		}
		else {
			Chome.SetActive(false);
			Cresume.SetActive(false);
			
			home.SetActive(true);
			resume.SetActive(true);
			restart.SetActive(true);
		}
	}
}
