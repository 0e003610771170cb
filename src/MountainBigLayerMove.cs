/*
 * Scrolls a background layer left each frame. Once it passes the left screen edge, it spawns a
 * fresh "Layer1_Big1" copy further right and destroys itself, so the strip keeps looping. In mode
 * 1 the speed is a base value plus player and turbo speed; in other modes it is layerSpeed[3] plus
 * the shared transition value and turbo.
 */
using UnityEngine;

public class MountainBigLayerMove : MonoBehaviour {

	private Player_Motion pm;
	private PowerUpControl puc;

	void Awake()
	{
		pm = FindObjectOfType(typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType(typeof(PowerUpControl)) as PowerUpControl;
	}
	void Update () {
		if(homeScreenScript.Mode == 1)
		{
			gameObject.transform.position -=Vector3.right * (1.8f+pm.Speed+puc.turboSpeed)*Time.deltaTime;
		}
		else{
			gameObject.transform.position -= Vector3.right * (pm.layerSpeed[3]+Player_Motion.transVal+puc.turboSpeed) * Time.deltaTime;
		}

		// A screen x below 1 pixel means the layer's pivot has reached the left edge; the
		// replacement is placed 2590 local units right of this layer's local x.
		Vector3 movementPos = GameObject.Find("Camera").camera.WorldToScreenPoint (transform.position);
		if (movementPos.x < 1) {
			GameObject layer = Instantiate(Resources.Load("Layer1_Big1")) as GameObject;
			layer.transform.parent = GameObject.Find("MountainGamePlayUI/Camera").transform;
			layer.transform.localPosition = new Vector3(gameObject.transform.localPosition.x + 2590, -262 , 715);
			layer.transform.localScale = new Vector3(13, 13, 13);
			layer.transform.eulerAngles = new Vector3 (0, 0, 0);
			Destroy(gameObject);
		}
	}
}
