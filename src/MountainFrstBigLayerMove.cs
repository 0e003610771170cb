/*
 * Runs the same scroll-and-respawn loop as the other mountain layers, for the "Layer2_small1"
 * prefab. It moves left at a mode-dependent speed. When its screen x drops below 1, it
 * instantiates a new copy 2599 local units further right under the gameplay camera and destroys
 * itself.
 */
using UnityEngine;

public class MountainFrstBigLayerMove : MonoBehaviour {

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
			gameObject.transform.position -=Vector3.right * (1.6f+pm.Speed+puc.turboSpeed)*Time.deltaTime;
		}
		else{
			// Outside mode 1 the speed is layerSpeed[2] plus the player's multiplier plus turbo;
			// pm and puc are looked up in Start, so both objects must exist in the scene by then.
			gameObject.transform.position -=Vector3.right * (pm.layerSpeed[2]+pm.multiplier+puc.turboSpeed)*Time.deltaTime;
		}
		
		Vector3 movementPos = GameObject.Find("Camera").camera.WorldToScreenPoint (transform.position);
		if (movementPos.x < 1) {
			GameObject layer = Instantiate(Resources.Load("Layer2_small1")) as GameObject;
			layer.transform.parent = GameObject.Find("MountainGamePlayUI/Camera").transform;
			layer.transform.localPosition = new Vector3(gameObject.transform.localPosition.x + 2599, -77.4f , 845);
			layer.transform.localScale = new Vector3(13, 13, 13);
			layer.transform.eulerAngles = new Vector3 (0, 0, 0);
			Destroy(gameObject);
		}
	}
}
