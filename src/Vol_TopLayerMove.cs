/*
 * Scrolls the top bar strip left and recycles it like the other volcano layers; mode 1 adds 2.4 to
 * player speed, other modes use pm.SpeedClassic plus multiplier, and turbo speed is added either
 * way. Past local x -1200 it spawns "Vo_Top_bar1" 2899 units right, at y 320 and z -10, then
 * destroys itself.
 */
using UnityEngine;

public class Vol_TopLayerMove : MonoBehaviour {
	Player_Motion pm;
	private PowerUpControl puc ;
	// Use this for initialization
	void Start () {
		
		pm = FindObjectOfType(typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType(typeof(PowerUpControl)) as PowerUpControl;
	}
	
	// Update is called once per frame
	void Update () {
		if(homeScreenScript.Mode ==1 ){
		gameObject.transform.position -=Vector3.right *  (2.4f+pm.Speed +puc.turboSpeed) * Time.deltaTime;}
		else
		gameObject.transform.position -=Vector3.right * (pm.SpeedClassic+pm.multiplier+puc.turboSpeed) * Time.deltaTime;
		
		Vector3 screenPos = GameObject.Find("Camera").camera.WorldToScreenPoint(transform.position);
		if(transform.localPosition.x<-1200f)
		{
			GameObject layer= Instantiate(Resources.Load("Vo_Top_bar1")) as GameObject;
			// Parenting comes before setting localPosition, so the coordinates are taken relative
			// to the gameplay camera.
			layer.transform.parent=GameObject.Find("VolcanoGamePlayUI/Camera").transform;
			layer.transform.localPosition=new Vector3(gameObject.transform.localPosition.x+2899f,320,-10);
			layer.transform.localScale=new Vector3(2,2,2);
			layer.transform.eulerAngles=new Vector3(90,180,0);
			layer.transform.name="VolcanoPillers";			
			
			Destroy(gameObject);
		}
	
	}
}
