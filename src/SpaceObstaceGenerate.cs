/*
 * Spawns space-level obstacles from Resources prefabs under SpaceGamePlayUI/Camera. A planet
 * appears every 0.675 s, one of comet, meteor or ship appears on a self-rescheduling timer, and a
 * rival appears periodically after 10 s. Each spawner does nothing when the camera object is
 * absent, and every instance is destroyed after a fixed lifetime. SelectTarget and RivalIns both
 * shorten their gap and clear Player_Motion.speedInc, so a single speed raise only affects
 * whichever runs first.
 */
using UnityEngine;

public class SpaceObstaceGenerate : MonoBehaviour {
	
	GameObject _prototype, _comet, _ship, _rival, rival;
	/// <summary>
	/// The array sizes match the exclusive upper bounds used with Random.Range in PlanetsIns and
	/// MeteorsIns.
	/// </summary>
	GameObject[] _Planets = new GameObject[7];
	GameObject[] _Meteors = new GameObject[2];

	float varPlanet, varTarget ;

	float varRival, yVal4;
	
	float yVal;
	float xVal, yVal1, xVal1, yVal2, xVal2, yVal3;
	public int rNum1, rNum2, rNum3;

	int selectObs;

	bool stopPlanets;
	
	void Awake(){
		}

	void Start () {
		
		varPlanet = 0.675f;
		
		varTarget = 2f;

		varRival = 6.5f;

		_Planets[0] = Resources.Load("planet1") as GameObject;
		_Planets[1] = Resources.Load("planet2") as GameObject;
		_Planets[2] = Resources.Load("planet3") as GameObject;
		_Planets[3] = Resources.Load("planet4") as GameObject;
		_Planets[4] = Resources.Load("planet5") as GameObject;
		_Planets[5] = Resources.Load("planet6") as GameObject;
		_Planets[6] = Resources.Load("planet7") as GameObject;
		
		// InvokeRepeating reads its rate once, so changing varPlanet later would not change the
		// planet interval.
		InvokeRepeating ("PlanetsIns",0.5f,varPlanet);
		
		_Meteors[0] = Resources.Load("big_stone") as GameObject;
		_Meteors[1] = Resources.Load("stone") as GameObject;
		
		Invoke ("SelectTarget", 1f);
		
		_comet = Resources.Load ("trail") as GameObject;

		_ship = Resources.Load ("spaceship") as GameObject;

		_rival = Resources.Load ("RivalCharacter") as GameObject;
		Invoke ("RivalIns", 10f);
		
	}

	void Update () {

		if (rival != null) {
			stopPlanets = true;
		} else {
			stopPlanets = false;
			}

	}
	
	
	void GeneratePlayer(){
		_prototype = Instantiate(Resources.Load("GamePlayer"))as GameObject;
		_prototype.transform.parent = GameObject.Find("Camera/Player").transform;
		_prototype.transform.name = "GamePlayer";
		
		_prototype.transform.localScale = new Vector3(0.0035f, 0.0045f, 1f);
		
	}

	void SelectTarget() {
		
		// Integer Random.Range excludes the upper bound, so each of 1, 2 and 3 has a one-in-three
		// chance.
		selectObs = Random.Range (1, 4);
		
		if (selectObs == 1) {
			CometIns ();
		} else if (selectObs == 2) {
			MeteorsIns ();
		} else {
			ShipIns ();
		}

		// Each speed raise cuts 0.2 s from the gap. Dropping below 1 resets the gap to 1.6.
		// Example: from 1.1 the next cut gives about 0.9, so the gap becomes 1.6.
		if(Player_Motion.speedInc){
			varTarget -= 0.2f;
			if(varTarget < 1){
				varTarget = 1.6f;
				}
			Player_Motion.speedInc = false;
			}
		
		// The next call is rescheduled each time rather than repeating, so every call picks up the
		// current varTarget.
		Invoke ("SelectTarget", varTarget);
	}

	void PlanetsIns() {

		if (GameObject.Find ("SpaceGamePlayUI/Camera") != null) {

		int planetIndex = Random.Range (0, 7);
		// Slots 1 to 10 map to y values from 350 down to -280 in steps of 70 (slot 3 gives 210).
		// Planets always enter at x 680.
		int slot = Random.Range (1, 11);

		GameObject planet = Instantiate(_Planets[planetIndex]) as GameObject;
		planet.transform.parent = GameObject.Find ("SpaceGamePlayUI/Camera").transform;

		planet.transform.eulerAngles = new Vector3 (90, 180, 0);
		planet.transform.localScale = new Vector3(1f, 1f, 1f);

		if(slot == 1) { yVal = 350;
			} else if(slot == 2) { yVal = 280;
			} else if(slot == 3) { yVal = 210;
			} else if(slot == 4) { yVal = 140;
			} else if(slot == 5) { yVal = 70;
			} else if(slot == 6) { yVal = 0;
			} else if(slot == 7) { yVal = -70;
			} else if(slot == 8) { yVal = -140;
			} else if(slot == 9) { yVal = -210;
			} else { yVal = -280; }
		planet.transform.localPosition = new Vector3(680, yVal, -100);
		planet.transform.name = "Planets";
		Destroy(planet,4f);
		}
		
	}
	
	void MeteorsIns() {
		
		if (GameObject.Find ("SpaceGamePlayUI/Camera") != null) {
			
			int meteorIndex = Random.Range (0, 2);
			// Slots 1 to 5 give x values from 600 down to 200. Slots 6 to 10 all give 150, so half
			// of all meteors appear there.
			int slot = Random.Range (1, 11);
			
			GameObject meteor = Instantiate(_Meteors[meteorIndex]) as GameObject;
			meteor.transform.parent = GameObject.Find ("SpaceGamePlayUI/Camera").transform;
			
			 meteor.transform.eulerAngles = new Vector3 (90, 180, 0);
			meteor.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
			
			if(slot == 1) { xVal = 600;
			} else if(slot == 2) { xVal = 500;
			} else if(slot == 3) { xVal = 400;
			} else if(slot == 4) { xVal = 300;
			} else if(slot == 5) { xVal = 200;
			} else { xVal = 150; }

			// Meteors, comets and ships start at y -400 or +400, outside the planets' -280 to 350
			// band.
			rNum1 = Random.Range (0, 2);
			if (rNum1 == 0) {
				yVal1 = -400;
			} else if (rNum1 == 1) {
				yVal1 = 400;
			}
			meteor.transform.localPosition = new Vector3(xVal, yVal1, -100);
			meteor.transform.name = "Meteors";
			Destroy(meteor,1.5f);
		}
	}
	
	void CometIns() {
		
		if (GameObject.Find ("SpaceGamePlayUI/Camera") != null) {
			GameObject comet = Instantiate (_comet) as GameObject;
			comet.transform.parent = GameObject.Find ("SpaceGamePlayUI/Camera").transform;

			comet.transform.eulerAngles = new Vector3 (90, 180, 0);
			comet.transform.localScale = new Vector3 (1, 1, 1);
			
			int slot = Random.Range (1, 6);
			if (slot == 1) {
				xVal1 = 600;
			} else if (slot == 2) {
				xVal1 = 500;
			} else if (slot == 3) {
				xVal1 = 400;
			} else if (slot == 4) {
				xVal1 = 300;
			} else {
				xVal1 = 200;
			}

			rNum2 = Random.Range (0, 2);
			if (rNum2 == 0) {
				yVal2 = -400;
				// A comet starting at the bottom gets -90 on x instead of 90, so its rotation
				// depends on the side it enters from.
				comet.transform.eulerAngles = new Vector3 (-90, 180, 0);
				
			} else if (rNum2 == 1) {
				yVal2 = 400;
				comet.transform.eulerAngles = new Vector3 (90, 180, 0);
			}
			
			comet.transform.localPosition = new Vector3 (xVal1, yVal2, -100);
			comet.transform.name = "Comets";
			Destroy (comet, 2.5f);
		}
		
	}

	void ShipIns() {
		
		if (GameObject.Find ("SpaceGamePlayUI/Camera") != null) {
			GameObject ship = Instantiate (_ship) as GameObject;
			ship.transform.parent = GameObject.Find ("SpaceGamePlayUI/Camera").transform;
			
			ship.transform.eulerAngles = new Vector3 (90, 180, 0);
			ship.transform.localScale = new Vector3 (1, 1, 1);
			
			int slot = Random.Range (1, 6);
			if (slot == 1) {
				xVal2 = 600;
			} else if (slot == 2) {
				xVal2 = 500;
			} else if (slot == 3) {
				xVal2 = 400;
			} else if (slot == 4) {
				xVal2 = 300;
			} else {
				xVal2 = 200;
			}

			rNum3 = Random.Range (0, 2);
			if (rNum3 == 0) {
				yVal3 = -400;
			} else if (rNum3 == 1) {
				yVal3 = 400;
			}
			
			ship.transform.localPosition = new Vector3 (xVal2, yVal3, -100);
			ship.transform.name = "Spaceship";
			Destroy (ship, 4.5f);
		}
		
	}

	
	void RivalIns() {
		
		if (GameObject.Find ("SpaceGamePlayUI/Camera") != null) {
			rival = Instantiate (_rival) as GameObject;
			rival.transform.parent = GameObject.Find ("SpaceGamePlayUI/Camera").transform;
			
			 rival.transform.eulerAngles = new Vector3 (0, 0, 0);
			rival.transform.localScale = new Vector3 (0.45f, 0.45f, 0.45f);

			// Lanes 1 to 3 give y values of 170, -30 and -230.
			int lane = Random.Range (1, 4);
			
			if (lane == 1) {
				yVal4 = 170;
			} else if (lane == 2) {
				yVal4 = -30;
			} else {
				yVal4 = -230;
			}
			
			rival.transform.localPosition = new Vector3 (680, yVal4, -100);
			rival.transform.name = "RivalCharacter";
			Destroy (rival, 2.8f);

			// Each speed raise cuts 0.5 s, and dropping below 4 resets the gap to 5.5. Starting
			// from 6.5, the gap therefore stays between 4 and 6.5 seconds.
			if(Player_Motion.speedInc){
				varRival -= 0.5f;
				if(varRival < 4){
					varRival = 5.5f;
				}
				Player_Motion.speedInc = false;
			}
			
			// The next rival is scheduled only inside this branch, so a missing camera object ends
			// the rival chain.
			Invoke ("RivalIns", varRival);
		}
		
	}

	
}
