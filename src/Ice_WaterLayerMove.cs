/*
 * Scrolls the water layer left every frame at the middle layer's speed and replaces it with a new
 * Ic_Water1 once its local x passes -1400. The copies are parented under the WaterMove object
 * rather than directly under the camera.
 */
using UnityEngine;

public class Ice_WaterLayerMove : MonoBehaviour
{
		Player_Motion pm;
	PowerUpControl puc;
	Vector3 viewPos;
	Vector3 viewPos1;
	float xVal;

		// Use this for initialization
		void Start ()
		{
			pm = (Player_Motion)FindObjectOfType (typeof(Player_Motion));
			puc = (PowerUpControl)FindObjectOfType (typeof(PowerUpControl));
			// Keeps the viewport y and z of the start position, with x fixed at +10.15 for viewPos
			// and -10.15 for viewPos1.
			viewPos = GameObject.Find ("Camera").camera.WorldToViewportPoint (this.transform.position);
			viewPos = new Vector3 (10.15f, viewPos.y, viewPos.z);
			 viewPos1 = GameObject.Find ("Camera").camera.WorldToViewportPoint (this.transform.position);
						viewPos1 = new Vector3 (-10.15f, viewPos1.y, viewPos1.z);
		}


		
		// Update is called once per frame
		void Update ()
		{
				if (homeScreenScript.Mode == 1) {
						// Uses the same speeds as the middle layer (1.6 base, or layerSpeed[3]),
						// so water and middle mountains move together.
						gameObject.transform.position -= Vector3.right * (1.6f + pm.Speed + puc.turboSpeed) * Time.deltaTime;
				} else {
						gameObject.transform.position -= Vector3.right * (pm.layerSpeed [3] + pm.multiplier + puc.turboSpeed) * Time.deltaTime;
				}
				// This local viewPos hides the field of the same name for the rest of Update.
				Vector3 viewPos = GameObject.Find ("Camera").camera.WorldToScreenPoint (this.transform.position);
						if (this.transform.localPosition.x < -1400f) {				
								GameObject layer = Instantiate (Resources.Load ("Ic_Water1")) as GameObject;		
								layer.transform.parent = GameObject.Find ("IceGamePlayUI/Camera/WaterMove").transform;
								// The offset is 2700 rather than the 2699 used by the other
								// layers.
								layer.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x + 2700f, -215f, 41f);									
		
								layer.transform.localScale = new Vector3 (2.7f, 2.7f, 2f);
								layer.transform.eulerAngles = new Vector3 (90f, 180f, 0f);
								layer.name = "IceWaterLayer";
								Destroy (gameObject); 
						}
}
}
