/*
 * Scrolls the top foreground layer left every frame and replaces it with a new Ic_Top_layer1, 2699
 * units to the right, once its local x passes -1400.
 */
using UnityEngine;

public class Ice_TopLayerMove : MonoBehaviour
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
		if (gameObject) {
						if (homeScreenScript.Mode == 1) {
								// A base of 2.2 makes this the fastest layer in mode 1; other
								// modes use SpeedClassic rather than a layerSpeed entry.
								gameObject.transform.position -= Vector3.right * (2.2f + pm.Speed + puc.turboSpeed) * Time.deltaTime;
						} else {
								gameObject.transform.position -= Vector3.right * (pm.SpeedClassic + pm.multiplier + puc.turboSpeed) * Time.deltaTime;
						}
		
						Vector3 viewPos = GameObject.Find ("Camera").camera.WorldToScreenPoint (this.transform.position);
		
						if (this.transform.localPosition.x < -1400f) {
								GameObject layer = Instantiate (Resources.Load ("Ic_Top_layer1")) as GameObject;	
								layer.transform.parent = GameObject.Find ("IceGamePlayUI/Camera").transform;
								// Unlike the other layers, the copy sits at y 320 with scale 1 and
								// no rotation.
								layer.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x + 2699f, 320f, 0f);						
		
								layer.transform.localScale = new Vector3 (1f, 1f, 1f);
								layer.transform.eulerAngles = new Vector3 (0f, 0f, 0f);
								layer.name = "IceTopLayer";
								Destroy (gameObject); 
						}
				}

		}
}
