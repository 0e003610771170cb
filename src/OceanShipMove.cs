/*
 * Moves the ship left along world x every frame, using speeds from the Player_Motion and
 * PowerUpControl instances that Start finds once.
 */
using UnityEngine;

public class OceanShipMove : MonoBehaviour {
	Player_Motion pm;
	PowerUpControl puc;
	// Use this for initialization
	void Start () {
		pm = (Player_Motion) FindObjectOfType(typeof(Player_Motion));
		puc = (PowerUpControl) FindObjectOfType(typeof(PowerUpControl));
	}
	
	// Update is called once per frame
	void Update () {
		
		// Mode 1 uses a base of 2.8 plus the player speed, and other modes use the fourth layer
		// speed plus the multiplier. Turbo is added in both, and Time.deltaTime makes the rate
		// units per second.
		if(homeScreenScript.Mode == 1) {
			
			gameObject.transform.position -= Vector3.right *  (2.8f + pm.Speed + puc.turboSpeed)  * Time.deltaTime;
		} else {
			gameObject.transform.position -= Vector3.right *  (pm.layerSpeed[3] + pm.multiplier + puc.turboSpeed) * Time.deltaTime;
		}
	}
}
