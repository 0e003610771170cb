/*
 * Scrolls the volcano background like the pillar layer, at 1.4 plus player speed in mode 1 and
 * layerSpeed[1] plus multiplier otherwise, each plus turbo speed. Past local x -1200 it replaces
 * itself with "Vo_Background1" 2899 units to the right at y 0.
 */
using UnityEngine;

public class Vol_SkyLayerMove : MonoBehaviour {
	Player_Motion pm;
		private PowerUpControl puc ;
	// Use this for initialization
	void Start () {
		
		pm = FindObjectOfType(typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType(typeof(PowerUpControl)) as PowerUpControl;
	}
	
	// Update is called once per frame
	void Update () {
				if(homeScreenScript.Mode == 1){
		gameObject.transform.position -=Vector3.right * (1.4f+pm.Speed +puc.turboSpeed) * Time.deltaTime;}
		else
		gameObject.transform.position -=Vector3.right * (pm.layerSpeed[1]+pm.multiplier+puc.turboSpeed) * Time.deltaTime;
		
		Vector3 screenPos = GameObject.Find("Camera").camera.WorldToScreenPoint(transform.position);
		
		if(transform.localPosition.x<-1200f)
		{
			GameObject layer= Instantiate(Resources.Load("Vo_Background1")) as GameObject;
			layer.transform.parent=GameObject.Find("VolcanoGamePlayUI/Camera").transform;
			// The new x is taken from this tile's current x, so any overshoot past -1200 carries
			// into the successor's start position.
			layer.transform.localPosition=new Vector3(gameObject.transform.localPosition.x+2899f,0,0);
			layer.transform.localScale=new Vector3(2,2,2);
			layer.transform.eulerAngles=new Vector3(90,180,0);
			layer.transform.name="VolcanoBackground";			
			
			Destroy(gameObject);
		}
	
	}
}
