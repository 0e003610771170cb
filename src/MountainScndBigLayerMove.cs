/*
 * Scrolls a mid-depth layer left at a mode-dependent speed. When its screen x falls below 1, it
 * spawns a "Layer3_blue1" copy 2599 local units right under the gameplay camera and destroys
 * itself, keeping the strip continuous.
 */
using UnityEngine;

public class MountainScndBigLayerMove : MonoBehaviour {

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
			gameObject.transform.position -=Vector3.right * (1.4f+pm.Speed+puc.turboSpeed)*Time.deltaTime;
		}
		else{
			// The layer scripts use different mode-1 base speeds (1.4 here, against 1.6, 1.8 and
			// 2.4 in the others), so the layers scroll at different rates.
			gameObject.transform.position -=Vector3.right * (pm.layerSpeed[1]+pm.multiplier+puc.turboSpeed)*Time.deltaTime;

		}
		Vector3 movementPos = GameObject.Find("Camera").camera.WorldToScreenPoint (transform.position);
		if (movementPos.x < 1) {
			GameObject layer = Instantiate(Resources.Load("Layer3_blue1")) as GameObject;
			layer.transform.parent = GameObject.Find("MountainGamePlayUI/Camera").transform;
			layer.transform.localPosition = new Vector3(gameObject.transform.localPosition.x + 2599, 10.35f , 975);
			layer.transform.localScale = new Vector3(13, 13, 13);
			layer.transform.eulerAngles = new Vector3 (0, 0, 0);
			Destroy(gameObject);
		}
	}
}
