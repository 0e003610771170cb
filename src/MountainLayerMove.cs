/*
 * Moves this object left each frame at the mode-dependent foreground speed (2.4 base in mode 1,
 * SpeedClassic plus multiplier otherwise). It destroys the object once its local x passes -1450,
 * and spawns no replacement, unlike the looping layer scripts.
 */
using UnityEngine;

public class MountainLayerMove : MonoBehaviour {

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
		Vector3 movementPos = GameObject.Find("Camera").camera.WorldToScreenPoint (transform.position);
		// The cutoff is tested on localPosition, so -1450 is measured in the parent's space.
		if (transform.localPosition.x < -1450) {
			Destroy(gameObject);
		}
	}
}
