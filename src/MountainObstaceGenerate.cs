/*
 * Drives the mountain level's obstacle spawns and its level-unlock message. Start loads the hawk
 * and big-mountain prefabs and schedules two self-rescheduling Invoke chains: randomHawkIns, first
 * after 2 seconds, and MountainIns, first after 8 seconds. Both chains shorten their intervals
 * when the shared static Player_Motion.speedInc flag is set, and each clears it, so whichever
 * chain runs first consumes a speed step. Update runs a two-second timer that clears the unlock
 * label, and resets the audio pitch while time runs at normal scale.
 */
using UnityEngine;

public class MountainObstaceGenerate : MonoBehaviour {

	private GameObject _hawk;
	private GameObject _mount;
	/// <summary>
	/// Holds the latest big mountain; once it is destroyed after 6 seconds, Unity's null check
	/// treats it as null again, and HawkInc only spawns a formation while it is null.
	/// </summary>
	private GameObject Mountain;
	/// <summary>
	/// Holds the seconds between hawk spawns; it starts at 2, drops by 0.4 per speed step, and is
	/// replaced by 1.6 whenever a step would take it below 0.8.
	/// </summary>
	public float varHawk = 2;
	/// <summary>
	/// Holds the seconds between big-mountain spawns; it goes 8, 6, 4, 2, and the next step gives
	/// 0, which is below 2 and resets to 4.
	/// </summary>
	public float varMountain = 8;
	private GameObject _prototype;
	private float yval;
	/// <summary>
	/// Counts seconds since the unlock message appeared, but only while startTimer is true.
	/// </summary>
	private float timer;
	private Player_Motion pm;
	private float delay = 2;
	private GameObject pauseBtn;
	private GameObject player;
	private bool startTimer = false;

	void Awake()
	{
		pm = FindObjectOfType (typeof(Player_Motion)) as Player_Motion;
	}

	void Start () {
		
		// The prefabs are loaded once here and reused by every later spawn.
		_hawk = Resources.Load ("hawk") as GameObject;
		_mount = Resources.Load ("Mo_Big_Mount1") as GameObject;
		Invoke ("randomHawkIns", 2);
		Invoke ("MountainIns", 8);
		
	}
	void Update()
	{
		if (startTimer) {

			// The timer accumulates until it exceeds delay (2 s); then the label is cleared, the
			// timer is reset and counting stops, so the message shows for about two seconds.
			if (timer <= delay) {
				timer = timer + Time.deltaTime;
			} else if (timer > delay) {
				GameObject.Find("MountainGamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text = string.Empty;
				timer = 0;
				startTimer = false;
			}

		}

		// In mode 1, once Player_Motion.time passes 65 and the saved LastLevel is below 2, level 2
		// is unlocked and saved; writing LastLevel = 2 stops this from firing again on later
		// frames.
		if (homeScreenScript.Mode == 1 && PlayerPrefs.GetInt ("LastLevel") < 2 && Player_Motion.time > 65 && startTimer == false) {
			GameObject.Find("MountainGamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text = "Level 2 Unlocked";
			PlayerPrefs.SetInt("LastLevel", 2);
			startTimer = true;
		}

		// The exact comparison means pitch is restored only when timeScale is precisely 1.
		if (Time.timeScale == 1.0f) {

			gameObject.GetComponent<AudioSource>().pitch = 1.0f;
		}

		
	}
	void GeneratePlayer ()
	{
		// Instantiates the "GamePlayer" prefab under Camera/Player, renames it and gives it a
		// fixed small scale.
		_prototype = Instantiate(Resources.Load("GamePlayer")) as GameObject;
		_prototype.transform.parent = GameObject.Find("Camera/Player").transform;
		_prototype.transform.name = "GamePlayer";
		_prototype.transform.localScale = new Vector3 (0.0035f, 0.0045f, 1);
	}

	void randomHawkIns()
	{
		// The integer Range excludes its upper bound, so 0 and 1 are equally likely: 0 spawns a
		// single hawk, 1 a three-hawk formation.
		int randNumHawkIns = Random.Range (0, 2);
		if (randNumHawkIns == 0) {
			HawkIns ();
		} else {
			HawkInc();
		}
		if (Player_Motion.speedInc == true) {

			// From 2 the interval steps down 0.4 per speed step, and any result below 0.8 is
			// replaced by 1.6.
			varHawk = varHawk - 0.4f;

			if(varHawk < 0.8f)
			{
				varHawk = 1.6f;
			}
			Player_Motion.speedInc = false;
		}

		// Rescheduling happens whether or not a hawk was actually spawned, so the chain keeps
		// running.
		Invoke ("randomHawkIns", varHawk);
		Debug.Log ("Var hawk value is : " + varHawk);
	}
	void HawkInc()
	{
		// A formation is spawned only when the gameplay camera exists and no big mountain is
		// alive.
		if (GameObject.Find("MountainGamePlayUI/Camera") != null && Mountain == null) {
			GameObject hawk = Instantiate (_hawk) as GameObject;
			hawk.transform.parent = GameObject.Find("MountainGamePlayUI/Camera").transform;
			hawk.transform.name = "hawk";
			hawk.transform.localScale = new Vector3 (100, 100, 1);
			GameObject hawk1 = Instantiate (_hawk) as GameObject;
			hawk1.transform.parent = GameObject.Find("MountainGamePlayUI/Camera").transform;
			hawk1.transform.name = "hawk";
			hawk1.transform.localScale = new Vector3 (100, 100, 1);
			GameObject hawk2 = Instantiate (_hawk) as GameObject;
			hawk2.transform.parent = GameObject.Find("MountainGamePlayUI/Camera").transform;
			hawk2.transform.name = "hawk";
			hawk2.transform.localScale = new Vector3 (100, 100, 1);

			// Range(0,5) yields 0 to 4: values 1 to 4 give heights 200, 150, 100 and -50, and 0
			// gives -100, so each height is equally likely.
			int number = Random.Range(0,5);
			if(number == 1)
			{
				yval = 200;
			}else if( number == 2)
			{
				yval = 150;
			}else if( number == 3)
			{
				yval = 100;
			}else if( number == 4)
			{
				yval = -50;
			}else
			{
				yval = -100;
			}
			
			// Picks one of four layouts around yval: 0 is a wedge led at x 750 with two hawks at
			// 810, 40 above and below; 1 is a level line at 750, 900 and 1050; 2 puts two hawks at
			// 750 (40 above and below) with one behind at 900; 3 is a line at 750, 900 and 1050
			// offset 0, -60 and +60.
			int formation = Random.Range(0, 4);
			if (formation == 0) {
				hawk.transform.localPosition = new Vector3(750 , yval , -105);
				hawk1.transform.localPosition = new Vector3(810 , yval - 40, -105);
				hawk2.transform.localPosition = new Vector3(810 , yval + 40 , -105);
				Debug.Log(formation);
			}else if (formation == 1){
				hawk.transform.localPosition = new Vector3(750 , yval, -105);
				hawk1.transform.localPosition = new Vector3(900, yval, -105);
				hawk2.transform.localPosition = new Vector3(1050 , yval, -105);
				Debug.Log(formation);
			}else if(formation == 2) {
				hawk.transform.localPosition = new Vector3(750 , yval - 40, -105);
				hawk1.transform.localPosition = new Vector3(900 , yval, -105);
				hawk2.transform.localPosition = new Vector3(750 , yval + 40 , -105);
				Debug.Log(formation);
			}else{
				hawk.transform.localPosition = new Vector3(750 , yval , -105);
				hawk1.transform.localPosition = new Vector3(900 , yval - 60 , -105);
				hawk2.transform.localPosition = new Vector3(1050 , yval + 60, -105);
				Debug.Log(formation);
			}
			
			// Each hawk is destroyed 4.5 s after spawning, whatever its position.
			Destroy (hawk, 4.5f);
			Destroy (hawk1, 4.5f);
			Destroy (hawk2, 4.5f);
		}
	}
	void HawkIns()
	{
		if (GameObject.Find("MountainGamePlayUI/Camera") != null) {

			GameObject hawk = Instantiate (_hawk) as GameObject;
			hawk.transform.parent = GameObject.Find("MountainGamePlayUI/Camera").transform;
			hawk.transform.name = "hawk";
			hawk.transform.localScale = new Vector3 (100, 100, 1);
			// Range(0,6) gives 0 to 5; when atop is false, 1 to 5 map to heights 114, 164, 204,
			// 254 and 304, and 0 maps to 330. When atop is set, the hawk goes to 330 and the flag
			// is cleared, so it affects one spawn only.
			int hawkOnPlatform = Random.Range (0, 6);
			if (Player_Motion.atop == false) {
				if (hawkOnPlatform == 1) {
					yval = 114;
				} else if (hawkOnPlatform == 2) {
					yval = 164;
				} else if (hawkOnPlatform == 3) {
					yval = 204;
				} else if (hawkOnPlatform == 4) {
					yval = 254;
				} else if (hawkOnPlatform == 5) {
					yval = 304;
				} else {
					yval = 330;
				}
			} else {
				yval = 330;
				Player_Motion.atop = false;
			}
			hawk.transform.localPosition = new Vector3 (680, yval, -105);
			Destroy (hawk, 4.5f);
		}
	}
	void MountainIns()
	{
		if (GameObject.Find("MountainGamePlayUI/Camera") != null) {
			
			Mountain = Instantiate (_mount) as GameObject;
			Mountain.transform.parent = GameObject.Find("MountainGamePlayUI/Camera").transform;
			// Places the mountain 2000 local units right of this generator; the integer Range
			// picks a height from -535 up to but not including -455.
			Mountain.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x + 2000, Random.Range (-535, -455), -70);
			Mountain.transform.localScale = new Vector3 (10, 10, 10);
			Mountain.transform.eulerAngles = new Vector3 (0, 270, 0);
			Mountain.transform.name = " Big_Mountain";
			Destroy (Mountain,6);
			// Consumes the shared speedInc flag the same way the hawk chain does.
			if (Player_Motion.speedInc == true) {

				varMountain = varMountain - 2f;
				
				if(varMountain < 2f)
				{
					varMountain = 4f;
				}
				Player_Motion.speedInc = false;

			}
			// The reschedule sits inside the camera check, so if the camera is missing when this
			// runs, no further mountains are scheduled.
			Invoke ("MountainIns", varMountain);
		}
	}
}
