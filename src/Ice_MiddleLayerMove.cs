/*
 * Scrolls a middle mountain layer left every frame, at a speed taken from Player_Motion and
 * PowerUpControl. When its local x passes -1400, it spawns a fresh Middle_mountains1 copy 2699
 * units further right and destroys itself. The layer thus loops as a chain of copies.
 */
using UnityEngine;

public class Ice_MiddleLayerMove : MonoBehaviour
{
	Player_Motion pm;

	PowerUpControl puc;
	// Use this for initialization

	void Start ()
	{
		pm = (Player_Motion)FindObjectOfType(typeof(Player_Motion));
		puc = (PowerUpControl)FindObjectOfType (typeof(PowerUpControl));
		Debug.Log ("screen dimensions width" + Screen.width);
		Debug.Log ("screen dim" + Screen.height);
	}
	
	// Update is called once per frame
	void Update ()
	{
				if (homeScreenScript.Mode == 1) {
						// Mode 1 uses a base of 1.6 plus pm.Speed; other modes use layerSpeed[3]
						// plus multiplier. turboSpeed is added in both cases.
						gameObject.transform.position -= Vector3.right * (1.6f + pm.Speed + puc.turboSpeed) * Time.deltaTime;
				} else {
						gameObject.transform.position -= Vector3.right * (pm.layerSpeed [3] + pm.multiplier + puc.turboSpeed) * Time.deltaTime;
				}

				Vector3 viewPos = GameObject.Find ("Camera").camera.WorldToScreenPoint (this.transform.position);
			
				// Both turbo branches perform the same replacement, so the layer wraps whether or
				// not turbo is active.
				if (puc.turboSpeed <= 0f) {
			Debug.Log ("im not in turbo");
						if (this.transform.localPosition.x < -1400f) {
								GameObject layer = Instantiate (Resources.Load ("Middle_mountains1")) as GameObject;		
								layer.transform.parent = GameObject.Find ("IceGamePlayUI/Camera").transform;
								// The new x is relative to this layer's current x, for example
								// -1405 + 2699 = 1294, which keeps the spacing between copies
								// constant.
								layer.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x + 2699f, 80f, 72f);										
								layer.transform.localScale = new Vector3 (2.7f, 2.7f, 2.7f);
								layer.transform.eulerAngles = new Vector3 (90f, 180f, 0f);
								layer.name = "Middle_mountains";
								Destroy (gameObject); 
						}
				}

				if (puc.turboSpeed > 0f) {
			Debug.Log ("im here in turbo");
						if (this.transform.localPosition.x < -1400f) {
								GameObject layer = Instantiate (Resources.Load ("Middle_mountains1")) as GameObject;
	
								layer.transform.parent = GameObject.Find ("IceGamePlayUI/Camera").transform;
								layer.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x + 2699f, 80f, 72f);												
								layer.transform.localScale = new Vector3 (2.7f, 2.7f, 2.7f);
								layer.transform.eulerAngles = new Vector3 (90f, 180f, 0f);
								layer.name = "Middle_mountains";
								Destroy (gameObject); 
						}
				}
			

	}
}
