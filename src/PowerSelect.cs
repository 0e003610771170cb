/*
 * Holds power-up state that other scripts read, such as powerTaken. At Start it loads five
 * power-up icon prefabs and draws a random time.
 */
using UnityEngine;

public class PowerSelect : MonoBehaviour {
	public bool SelectLevel;
	GameObject player,powerup;
	GameObject[] _powerUp = new GameObject[5];
	public bool powerTaken;
	public int time, time1;
	Player_Motion pm;

	int counter = 5, i;
	
	void Start () {
		pm = (Player_Motion) FindObjectOfType(typeof(Player_Motion));
		if(homeScreenScript.Mode == 1 && Player_Motion.startGame) {
			// In Mode 1 after the game starts, PowerInsLevel first runs at 60 seconds and then
			// every 60 seconds.
			InvokeRepeating("PowerInsLevel", 60, 60);
		}

		// The integer range excludes its maximum, so this yields a value from 1 to 139.
		time = Random.Range(1, 140);
		
		player = GameObject.Find("Player");
		_powerUp[0] = Resources.Load ("PowerUpIcon1") as GameObject;
		_powerUp[1] = Resources.Load ("PowerUpIcon2") as GameObject;
		_powerUp[2] = Resources.Load ("PowerUpIcon3") as GameObject;
		_powerUp[3] = Resources.Load ("PowerUpIcon4") as GameObject;
		_powerUp[4] = Resources.Load ("PowerUpIcon5") as GameObject;

		Debug.Log ("time is = "+time);
	}

	void Update () {

	}
	
	public void PowerupIns () {
		
	}
	
	void PowerInsLevel() {
	
	}
}
