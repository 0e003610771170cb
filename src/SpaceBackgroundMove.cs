/*
 * Scrolls a space background tile left with the mode's speed. Once the tile passes local x -1400,
 * it spawns a new SpaceBackground1 2760 units further right and destroys itself, so the tiles keep
 * looping.
 */
using UnityEngine;

public class SpaceBackgroundMove : MonoBehaviour {

	Player_Motion pm; PowerUpControl puc;

	// Use this for initialization
	void Start () {

		pm = FindObjectOfType (typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType (typeof(PowerUpControl)) as PowerUpControl;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (homeScreenScript.Mode == 1) {
			gameObject.transform.position -= Vector3.right * (1.8f + pm.Speed + puc.turboSpeed) * Time.deltaTime;
		} else {
			gameObject.transform.position -= Vector3.right * (pm.SpeedClassic + pm.multiplier + puc.turboSpeed) * Time.deltaTime;
			}
		
		Vector3 GetThePos = GameObject.Find("Camera").camera.WorldToScreenPoint(gameObject.transform.position);
		// The new x is offset from this tile's own position, not set to a fixed value, so the
		// spacing survives frame overshoot. Example: a tile at -1405 spawns its successor at 1355.
		if(gameObject.transform.localPosition.x < -1400f) {

			GameObject clone = Instantiate(Resources.Load("SpaceBackground1")) as GameObject;
			clone.transform.parent = GameObject.Find("SpaceGamePlayUI/Camera").transform;
			clone.transform.localPosition = new Vector3(gameObject.transform.localPosition.x  + 2760, 0, 0);
			clone.transform.localScale = new Vector3(1.35f,0.75f,1);
			clone.transform.eulerAngles = new Vector3(0,0,0);
			clone.transform.name = "SpaceBackground1";



			Destroy(gameObject);
		}
	
	}
}
