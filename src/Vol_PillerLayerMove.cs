/*
 * Scrolls a volcano pillar tile left each frame and, once its local x passes -1200, spawns a new
 * "Vo_Pillers1" tile 2899 units further right under the gameplay camera and destroys itself, so
 * the row keeps recycling. In mode 1 the speed is 1.6 plus player speed; other modes use
 * layerSpeed[2] plus multiplier, and turbo speed is added in both.
 */
using UnityEngine;

public class Vol_PillerLayerMove : MonoBehaviour {
	
	Player_Motion pm;
	private PowerUpControl puc ;

	// Use this for initialization
	void Start () {
		
		pm = FindObjectOfType(typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType(typeof(PowerUpControl)) as PowerUpControl;
	}
	
	// Update is called once per frame
	void Update () {
		if(homeScreenScript.Mode ==1){
		gameObject.transform.position -=Vector3.right * (1.6f+pm.Speed+puc.turboSpeed) * Time.deltaTime;}
		else
		gameObject.transform.position -=Vector3.right * (pm.layerSpeed[2]+pm.multiplier+puc.turboSpeed) * Time.deltaTime;
		
		Vector3 screenPos = GameObject.Find("Camera").camera.WorldToScreenPoint(transform.position);
		
		if(transform.localPosition.x<-1200f)
		{
			GameObject layer= Instantiate(Resources.Load("Vo_Pillers1")) as GameObject;
			layer.transform.parent=GameObject.Find("VolcanoGamePlayUI/Camera").transform;
			// Example: a tile at local x -1205 spawns its successor at -1205 + 2899 = 1694.
			layer.transform.localPosition=new Vector3(gameObject.transform.localPosition.x+2899f,55,-1);
			layer.transform.localScale=new Vector3(2,2,2);
			layer.transform.eulerAngles=new Vector3(90,180,0);
			layer.transform.name="VolcanoPillers";			
			
			Destroy(gameObject);
		}
	
	}
}
