/*
 * Moves this object left every frame, at a speed built in Start from the Player_Motion and
 * PowerUpControl objects: in mode 1 it is 1.7 plus Speed plus turbo, and otherwise SpeedClassic
 * plus multiplier plus turbo.
 */
using UnityEngine;
public class bigHillMotion : MonoBehaviour {
Player_Motion pm=null;
	PowerUpControl puc = null;
	void Start () {
		pm = (Player_Motion)FindObjectOfType(typeof(Player_Motion));
		puc = (PowerUpControl)FindObjectOfType(typeof(PowerUpControl));
	}
	
	void Update () {
		if(homeScreenScript.Mode == 1)
			gameObject.transform.position -= Vector3.right * (1.7f+pm.Speed+puc.turboSpeed)* Time.deltaTime;
		else
			gameObject.transform.position -= Vector3.right * (pm.SpeedClassic+pm.multiplier+puc.turboSpeed) * Time.deltaTime;
	}
}
