/*
 * Scrolls a foreground mountain strip left with the same speed formula as MountainLayerMove. Once
 * its pivot reaches the left screen edge, it respawns as a "Mo_Mountains1" prefab 2599 local units
 * further right and destroys itself.
 */
using UnityEngine;

public class MountainSmallLayerMove : MonoBehaviour {

	private Player_Motion pm;
	private PowerUpControl puc;
	void Start () {

		pm = FindObjectOfType(typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType(typeof(PowerUpControl)) as PowerUpControl;
	}
	
	// Update is called once per frame
	void Update () {
		if(homeScreenScript.Mode == 1)
		{
			gameObject.transform.position -=Vector3.right * (2.4f+pm.Speed+puc.turboSpeed)*Time.deltaTime;
		}
		else{
			gameObject.transform.position -=Vector3.right * (pm.SpeedClassic + pm.multiplier+puc.turboSpeed)*Time.deltaTime;

		}
		
		// The camera is looked up by name every frame, and whichever active object named "Camera"
		// Find returns is used.
		Vector3 movementPos = GameObject.Find("Camera").camera.WorldToScreenPoint (transform.position);
		if (movementPos.x < 1) {
			GameObject layer = Instantiate(Resources.Load("Mo_Mountains1")) as GameObject;
			layer.transform.parent = GameObject.Find("MountainGamePlayUI/Camera").transform;
			layer.transform.localPosition = new Vector3(gameObject.transform.localPosition.x + 2599, -224 , -100);
			layer.transform.localScale = new Vector3(13, 13, 13);
			layer.transform.eulerAngles = new Vector3 (0, 0, 0);
			Destroy(gameObject);
		}
	}
}
