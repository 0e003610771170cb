/*
 * Scrolls the sky background left every frame and replaces it with a new Ic_Background1, 2699
 * units to the right, once its local x passes -1400.
 */
using UnityEngine;

public class Ice_SkyLayerMove : MonoBehaviour
{
		Player_Motion pm;
	PowerUpControl puc;
		// Use this for initialization
		void Start ()
		{
			pm = (Player_Motion)FindObjectOfType (typeof(Player_Motion));
		 puc = (PowerUpControl)FindObjectOfType (typeof(PowerUpControl));
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (homeScreenScript.Mode == 1) {
						// A base of 1 in mode 1 (versus 1.6 for the middle layer and 2.2 for the
						// top layer) makes the sky the slowest layer, giving parallax; other modes
						// use layerSpeed[0].
						gameObject.transform.position -= Vector3.right * (1f + pm.Speed + puc.turboSpeed) * Time.deltaTime;
				} else {
						gameObject.transform.position -= Vector3.right * (pm.layerSpeed [0] + pm.multiplier + puc.turboSpeed) * Time.deltaTime;
				}
				Vector3 viewPos = GameObject.Find ("Camera").camera.WorldToScreenPoint (this.transform.position);
				if (this.transform.localPosition.x < -1400f) {
						GameObject layer = Instantiate (Resources.Load ("Ic_Background1")) as GameObject;
						layer.transform.parent = GameObject.Find ("IceGamePlayUI/Camera").transform;
						// The replacement sits at y 205, z 110, behind the nearer layers.
						layer.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x + 2699f, 205f, 110f);						
						
						layer.transform.localScale = new Vector3 (2.7f, 2.7f, 2.7f);
						layer.transform.eulerAngles = new Vector3 (90f, 180f, 0f);
						layer.name = "IceBackground";
							Destroy (gameObject); 
				}
		}
}
