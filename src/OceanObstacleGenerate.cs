/*
 * Spawns ocean obstacles (ships, seagulls, waves and dolphins) as children of the
 * OceanGamePlayUI/Camera object, each at a positive local x, and destroys each one a few seconds
 * later. Start loads the ship prefabs and starts four Invoke loops that reschedule themselves.
 * Each loop picks a random variant, spawns it, and calls itself again after its own interval
 * field. A loop that sees Player_Motion.speedInc shortens its interval and clears the flag, so one
 * speed-up shortens only the loop that runs first after it. Update also shows a level-unlock label
 * and clears it two seconds later.
 */
using UnityEngine;

public class OceanObstacleGenerate : MonoBehaviour {
	
	/// <summary>
	/// Each field holds only the most recent spawn of its kind; Update reads wave.
	/// </summary>
	GameObject seagull, dolphin,wave, _prototype, ship;
	/// <summary>
	/// These heights are shared between methods: yval is used by WaveIns and SeagullInc, and
	/// yvalDphin by all three dolphin methods. Each method overwrites the value before it reads it.
	/// </summary>
	float yval, yvalSgull, yvalDphin;
	/// <summary>
	/// These are the reschedule intervals in seconds for the four Invoke loops. The speedInc checks
	/// lower them and reset them once they drop below a floor.
	/// </summary>
	float varDolphinGroup = 6.5f, varSeagull = 2.0f, varRandom = 3.5f, varShip = 4.5f;
	
	/// <summary>
	/// Holds the two ship prefabs loaded in Start; ShipIns indexes it with 0 or 1.
	/// </summary>
	GameObject[] _ships = new GameObject[2]; 

	void Awake () {
		
	}
	
	void Start () {

		// ship
		_ships[0] = Resources.Load ("SeaShip1") as GameObject;
		_ships[1] = Resources.Load ("SeaShip2") as GameObject;

		// These are the first delays. Later calls are timed by the interval fields, so dolphin
		// groups first appear only after 15 seconds.
		Invoke("DolphinGroup2", 15.0f);
		Invoke("randomSeagullIns", 2.0f);
		Invoke("RandomObstacleIns", 3.5f);

		Invoke("ShipIns", 1.5f);
		
	}

	// ship inst
	void ShipIns() {
		// If the camera is missing, no ship spawns and the Invoke below is skipped, so the ship
		// loop stops for good.
		if(GameObject.Find("OceanGamePlayUI/Camera") != null) {
	
			// The integer Random.Range excludes its maximum, so this is 0 or 1.
			int shipNumber = Random.Range(0, 2);
			ship = Instantiate(_ships[shipNumber]) as GameObject;
			ship.transform.parent = GameObject.Find("OceanGamePlayUI/Camera").transform;
			ship.transform.localPosition = new Vector3(750, 0, -2);
			ship.transform.eulerAngles = new Vector3(0, 0, 0);
			ship.transform.localScale = new Vector3(1.0f, 1.0f, 1);
			// The ship lives 3.5 seconds wherever it has moved to.
			Destroy(ship, 3.5f);

			if(Player_Motion.speedInc) {
				// Worked values: 4.5, 4.0, 3.5 and so on down to 2.0. The next step gives 1.5,
				// which is below 2, so the interval resets to 3.
				varShip -=0.5f;
				if(varShip < 2)
					varShip = 3;
				Player_Motion.speedInc = false;
			}
			Invoke("ShipIns", varShip);


		}
	}

	/// <summary>
	/// These fields time how long the unlock label stays up; delay is in seconds.
	/// </summary>
	float timer = 0.0f;
	float delay = 2f;
	bool startTimer = false;
	void Update() {
		// Every frame this overrides the (5,5,5) scale that WaveIns sets. After Destroy the wave
		// reference compares equal to null, so this stops.
		if(wave!=null) {
			wave.transform.localScale = new Vector3(500,300,1.5f);
		}

		if(startTimer) {
			// The timer grows until it passes delay, and the next frame clears the label, so the
			// text shows for just over two seconds.
			if(timer <= delay)
				timer += Time.deltaTime;
			else if(timer > delay){
				GameObject.Find ("OceanGamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text = string.Empty;
				timer = 0.0f;
				startTimer = false; 
			}
		}
		
		// Saving LastLevel as 4 makes this condition false afterwards, so the unlock text is set
		// only once.
		if(homeScreenScript.Mode == 1 && PlayerPrefs.GetInt("LastLevel") < 4){
			if(Player_Motion.time > 65) {
				if(!startTimer) {
					GameObject.Find ("OceanGamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text = "Level 4 Unlocked";
					PlayerPrefs.SetInt("LastLevel", 4);
					startTimer = true;
				}
			}
		}
		
	}

	/// <summary>
	/// This acts only when LastLevel is exactly 3, so calls made after the unlock change nothing.
	/// </summary>
	void UnLocked() {
		if(PlayerPrefs.GetInt ("LastLevel") == 3) {
			GameObject.Find ("OceanGamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text = "Level 4 Unlocked";
			PlayerPrefs.SetInt("LastLevel", 4);
			startTimer = true;
		} 


	}

	//player
	void GeneratePlayer() {
		_prototype = Instantiate(Resources.Load ("GamePlayer")) as GameObject;
		// The player is parented under Camera/Player, not under the OceanGamePlayUI camera the
		// obstacles use.
		_prototype.transform.parent = GameObject.Find ("Camera/Player").transform;
		_prototype.transform.name = "GamePlayer";
		_prototype.transform.localScale = new Vector3(0.0035f, 0.0045f, 1);
	}

	/// <summary>
	/// Values 0 and 2 both spawn a single seagull, so a single seagull is twice as likely as a
	/// flock.
	/// </summary>
	void randomSeagullIns() {
		int val = Random.Range(0, 3);
		if(val == 0)
			SeagullIns();
		else if(val == 1)
			SeagullInc();
		else
			SeagullIns();


		if(Player_Motion.speedInc) {
			varSeagull -= 0.4f;
			if(varSeagull < 0.8f)
				varSeagull = 1.6f;
			Player_Motion.speedInc = false;
		}

		// This reschedules whether or not a seagull spawned. Worked values: 2.0, 1.6, 1.2, 0.8,
		// then 0.4 is below 0.8, so the interval resets to 1.6.
		Invoke("randomSeagullIns", varSeagull);
		Debug.Log("Var hawk value is : "+varSeagull);
	}

	/// <summary>
	/// Each of the three obstacle kinds has an equal one-in-three chance.
	/// </summary>
	void RandomObstacleIns() {
		int val = Random.Range(0, 3);
		if(val == 0)
			WaveIns();
		else if(val == 1)
			DolphinIns();
		else
			DolphinGroup();
			
		if(Player_Motion.speedInc) {
			varRandom -= 0.5f;
			// Worked values: 3.5, 3, 2.5, 2, then 1.5 is below 2, so the interval resets to 3.
			if(varRandom < 2)
				varRandom = 3;
			Player_Motion.speedInc = false;
		}

		Invoke("RandomObstacleIns", varRandom);
	}

	void WaveIns() {
		if(GameObject.Find ("OceanGamePlayUI/Camera") != null) {
			wave = Instantiate(Resources.Load ("wave_new")) as GameObject;
			wave.transform.parent = GameObject.Find("OceanGamePlayUI/Camera").transform;
			wave.transform.name = "Wave";
			
			int val = Random.Range(  1, 6);
			if(val == 1){
				yval = -10;
			} else if(val == 2){
				yval = -10;
			} else if(val == 3){
				yval = -10;
			} else if(val == 4){
				yval = -10;
			} else {
				yval = -10;
			}
			
			// The spawn height is fixed at -70 whatever yval holds.
			wave.transform.localPosition = new Vector3(600.5f, -70, -100);
			wave.transform.localScale = new Vector3(5, 5 ,5);
			Destroy(wave, 4.0f);
		}
		
	}
	
	void SeagullIns() {
		
		
		if(GameObject.Find ("OceanGamePlayUI/Camera") != null) {
			seagull = Instantiate(Resources.Load ("Seagull")) as GameObject;
			seagull.transform.parent = GameObject.Find("OceanGamePlayUI/Camera").transform;
			seagull.transform.name = "Seagull";
			
			// val runs from 1 to 5. Values 1 to 4 give 304, 294, 284 and 254, and 5 falls to the
			// else branch and gives 330.
			int val = Random.Range(  1, 6);
			// When atop is set, the seagull goes to the top height of 330 and the flag is cleared,
			// so each set of the flag affects one seagull.
			if(Player_Motion.atop == false) {
				if(val == 1){
					yvalSgull = 304;
				} else if(val == 2){
					yvalSgull = 294;
				} else if(val == 3){
					yvalSgull = 284;
				} else if(val == 4){
					yvalSgull = 254;
				} else if(val == 4){
					yvalSgull = 304;
				} else {
					yvalSgull = 330 ;
				}
				
			} else {
				yvalSgull = 330 ;
				Player_Motion.atop = false;
			}
			
			seagull.transform.localPosition = new Vector3(700, yvalSgull, -100);
			seagull.transform.localScale = new Vector3(130, 110 ,1);
			Destroy(seagull, 5.0f);
		}
	}

	void SeagullInc() {
		// Spawns a flock of three seagulls that all share one base height, yval.
		if(GameObject.Find ("OceanGamePlayUI/Camera") != null) {
			GameObject seag1 = Instantiate(Resources.Load ("Seagull")) as GameObject;
			seag1.transform.parent = GameObject.Find("OceanGamePlayUI/Camera").transform;
			seag1.transform.name = "Seagull";
			seag1.transform.localScale = new Vector3(130, 110 ,1);
			
			GameObject seag2 = Instantiate(Resources.Load ("Seagull")) as GameObject;
			seag2.transform.parent = GameObject.Find("OceanGamePlayUI/Camera").transform;
			seag2.transform.name = "Seagull";
			seag2.transform.localScale = new Vector3(130, 110 ,1);
			
			GameObject seag3 = Instantiate(Resources.Load ("Seagull")) as GameObject;
			seag3.transform.parent = GameObject.Find("OceanGamePlayUI/Camera").transform;
			seag3.transform.name = "Seagull";
			seag3.transform.localScale = new Vector3(130, 110 ,1);
			
			// val is 0, 1 or 2. A value of 0 gives -100, and 1 or 2 gives 240.
			int val = Random.Range(  0, 3);
			
			if(val == 1){
				yval = 240;
			} else if(val == 2){
				yval = 240;
			} else if(val == 3){
				yval = 240;
			} else if(val == 4){
				yval = -50;
			} else {
				yval = -100;
			}
			
			// inc is 1, 2 or 3. With 1 the seagulls form a level line at x 750, 900 and 1050. With
			// 2 two of them sit at x 750, 40 below and above, with the middle one at x 900. With 3
			// they form a diagonal at y offsets 0, -60 and +60.
			int inc = Random.Range(1, 4);
			if(inc == 0) {
				seag1.transform.localPosition = new Vector3(750,yval,-105);
				seag2.transform.localPosition = new Vector3(810,yval - 40,-105);
				seag3.transform.localPosition = new Vector3(810,yval + 40,-105);
				Debug.Log(inc);
			} else if(inc == 1) {
				seag1.transform.localPosition = new Vector3(750,yval,-105);
				seag2.transform.localPosition = new Vector3(900,yval,-105);
				seag3.transform.localPosition = new Vector3(1050,yval,-105);
				Debug.Log(inc);
			} else if(inc == 2){
				seag1.transform.localPosition = new Vector3(750,yval - 40,-105);
				seag2.transform.localPosition = new Vector3(900,yval,-105);
				seag3.transform.localPosition = new Vector3(750,yval + 40,-105);
				Debug.Log(inc);
			} else {
				seag1.transform.localPosition = new Vector3(750,yval,-105);
				seag2.transform.localPosition = new Vector3(900,yval-60,-105);
				seag3.transform.localPosition = new Vector3(1050,yval+60,-105);
				Debug.Log(inc);
			}
			
			// All three seagulls share the same 4.5-second lifetime.
			Destroy(seag1, 4.5f);
			Destroy(seag2, 4.5f);
			Destroy(seag3, 4.5f);
		}
	}

	/// <summary>
	/// Spawns a pair of dolphins, with dol1 30 units below dol2.
	/// </summary>
	void DolphinGroup() {
		if(GameObject.Find ("OceanGamePlayUI/Camera") != null) {
			GameObject dol1 = Instantiate(Resources.Load ("DolphinParent")) as GameObject;
			dol1.transform.parent = GameObject.Find("OceanGamePlayUI/Camera").transform;
			dol1.transform.name = "DolphinParent";
			
			GameObject dol2 = Instantiate(Resources.Load ("DolphinParent")) as GameObject;
			dol2.transform.parent = GameObject.Find("OceanGamePlayUI/Camera").transform;
			dol2.transform.name = "DolphinParent";
			
			
			dol1.transform.localScale = new Vector3(1,1,1);
			dol2.transform.localScale = new Vector3(1,1,1);
			
			
			// Values 1 to 5 give -150, -180, -210, -250 and -150, so -150 has a two-in-five
			// chance.
			int val = Random.Range(  1, 6);
			if(val == 1){
				yvalDphin = -150;
			} else if(val == 2){
				yvalDphin = -180;
			} else if(val == 3){
				yvalDphin = -210;
			} else if(val == 4){
				yvalDphin = -250;
			} else {
				yvalDphin = -150;
			}
			
			// With inc 0, dol1 leads at x 421 ahead of 381. With 1 the two swap. With 2, dol2
			// moves far ahead to x 581.
			int inc = Random.Range(0, 3);
			if(inc == 0) {
				dol1.transform.localPosition = new Vector3(421, yvalDphin - 30, -100);
				dol2.transform.localPosition = new Vector3(381, yvalDphin, -100);
				Debug.Log(inc);
			} else if(inc == 1) {
				dol1.transform.localPosition = new Vector3(381, yvalDphin - 30, -100);
				dol2.transform.localPosition = new Vector3(421,yvalDphin, -100);
				Debug.Log(inc);
			}  else {
				dol1.transform.localPosition = new Vector3(381,yvalDphin - 30,-100);
				dol2.transform.localPosition = new Vector3(581,yvalDphin,-100);
			}
			Destroy(dol1, 4.0f);
			Destroy(dol2, 4.0f);
		}
	}
	
	void DolphinIns() {
		if(GameObject.Find ("OceanGamePlayUI/Camera") != null) {
			dolphin = Instantiate(Resources.Load ("DolphinParent")) as GameObject;
			dolphin.transform.parent = GameObject.Find("OceanGamePlayUI/Camera").transform;
			dolphin.transform.name = "DolphinParent";
			
			int val = Random.Range(  1, 6);
			if(val == 1){
				yvalDphin = -150;
			} else if(val == 2){
				yvalDphin = -180;
			} else if(val == 3){
				yvalDphin = -210;
			} else if(val == 4){
				yvalDphin = -250;
			} else {
				yvalDphin = -150;
			}
			// A single dolphin spawns at the fixed x of 681 and lives 5 seconds.
			dolphin.transform.localPosition = new Vector3(681,yvalDphin,-100);
			
			dolphin.transform.localScale = new Vector3(1,1,1);
			Debug.Log("dolphin pos is ="+dolphin.transform.localPosition);
			Destroy(dolphin, 5.0f);
		}
		
	}

	/// <summary>
	/// Spawns three dolphins stepped down 0, 30 and 60 below yvalDphin, in orders of x 381, 421 and
	/// 471. For example, a height of -180 puts dol2 at -180, dol1 at -210 and dol3 at -240.
	/// </summary>
	void DolphinGroup2()
	{
		if(GameObject.Find ("OceanGamePlayUI/Camera") != null) {
			GameObject dol1 = Instantiate(Resources.Load("DolphinParent")) as GameObject;
			dol1.transform.parent = GameObject.Find("OceanGamePlayUI/Camera").transform;
			dol1.transform.name = "DolphinParent";
			
			GameObject dol2 = Instantiate(Resources.Load("DolphinParent")) as GameObject;
			dol2.transform.parent = GameObject.Find("OceanGamePlayUI/Camera").transform;
			dol2.transform.name = "DolphinParent";
			
			GameObject dol3 =  Instantiate(Resources.Load("DolphinParent")) as GameObject;
			dol3.transform.parent = GameObject.Find("OceanGamePlayUI/Camera").transform;
			dol3.transform.name = "DolphinParent";
			
			dol1.transform.localScale = new Vector3(1, 1 ,1);
			dol2.transform.localScale = new Vector3(1, 1 ,1);
			dol3.transform.localScale = new Vector3(1, 1 ,1);
			
			
			int val = Random.Range(  1, 6);
			if(val == 1){
				yvalDphin = -150;
			} else if(val == 2){
				yvalDphin = -180;
			} else if(val == 3){
				yvalDphin = -210;
			} else if(val == 4){
				yvalDphin = -250;
			} else {
				yvalDphin = -150;
			}
			
			
			int inc = Random.Range(0, 3);
			if(inc == 0) {
				dol1.transform.localPosition = new Vector3(471,yvalDphin - 30,-100);
				dol2.transform.localPosition = new Vector3(421,yvalDphin,-100);
				dol3.transform.localPosition = new Vector3(381,yvalDphin- 60,-100);
				Debug.Log(inc);
			} else if(inc == 1) {
				dol1.transform.localPosition = new Vector3(381,yvalDphin - 30,-100);
				dol2.transform.localPosition = new Vector3(421,yvalDphin,-100);
				dol3.transform.localPosition = new Vector3(471,yvalDphin- 60,-100);
				Debug.Log(inc);
			} else {
				dol1.transform.localPosition = new Vector3(381,yvalDphin - 30,-100);
				dol2.transform.localPosition = new Vector3(471,yvalDphin,-100);
				dol3.transform.localPosition = new Vector3(421,yvalDphin- 60,-100);
				Debug.Log(inc);
			}
			
			
			Destroy(dol1, 4.0f);
			Destroy(dol2, 4.0f);
			Destroy(dol3, 4.0f);

			if(Player_Motion.speedInc) {
				// Worked values: 6.5, 5.5, 4.5, then 3.5 is below 4, so the interval resets to 6.
				varDolphinGroup -= 1;
				if(varDolphinGroup < 4)
					varDolphinGroup = 6;
				Player_Motion.speedInc = false;
			}

			// This reschedule sits inside the camera check, so the loop ends if the camera is
			// missing.
			Invoke("DolphinGroup2", varDolphinGroup);
			
		}
	}
	
	
}
