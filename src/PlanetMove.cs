/*
 * Scrolls the planet left each frame. Mode 1 uses 3.6 plus the player speed, and other modes use
 * 1.4 plus the classic speed and multiplier, in units per second.
 */
using UnityEngine;

public class PlanetMove : MonoBehaviour {
	Player_Motion pm;
	
	
	void Start () {
		pm = (Player_Motion) FindObjectOfType(typeof(Player_Motion));
	}
	
	// Update is called once per frame
	void Update () {
		if(homeScreenScript.Mode == 1) { 
			transform.position -= Vector3.right *  (3.6f + pm.Speed )  * Time.deltaTime;
		} else {
			transform.position -= Vector3.right *  (1.4f + pm.SpeedClassic + pm.multiplier)  * Time.deltaTime;
		}
	}
}
