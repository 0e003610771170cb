/*
 * Scrolls the volcano layer left at the pillar layer's speeds (1.6 plus player speed in mode 1,
 * layerSpeed[2] plus multiplier otherwise, plus turbo). Once past local x -1200 it replaces itself
 * with a "Volcano" prefab 2899 units right, at scale 4.
 */
using UnityEngine;

public class Vol_VolcanoLayerMove : MonoBehaviour {
	Player_Motion pm;
	private PowerUpControl puc ;

	// Use this for initialization
	void Start () {
		
		// Looked up once here; Update relies on a Player_Motion and a PowerUpControl being present
		// in the scene.
		pm = FindObjectOfType(typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType(typeof(PowerUpControl)) as PowerUpControl;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(homeScreenScript.Mode == 1){
		gameObject.transform.position -=Vector3.right * (1.6f+pm.Speed+puc.turboSpeed) * Time.deltaTime;}
		else
		gameObject.transform.position -=Vector3.right * (pm.layerSpeed[2]+pm.multiplier +puc.turboSpeed) * Time.deltaTime;
		
		Vector3 screenPos = GameObject.Find("Camera").camera.WorldToScreenPoint(transform.position);
		
		if(transform.localPosition.x<-1200f)
		{
			GameObject layer= Instantiate(Resources.Load("Volcano")) as GameObject;
			layer.transform.parent=GameObject.Find("VolcanoGamePlayUI/Camera").transform;
			layer.transform.localPosition=new Vector3(gameObject.transform.localPosition.x+2899f,1,0);
			layer.transform.localScale=new Vector3(4,4,4);
			layer.transform.eulerAngles=new Vector3(90,180,0);
			layer.transform.name="Volcano";			
			
			Destroy(gameObject);
		}
	
	}
}
