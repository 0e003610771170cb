using UnityEngine;

/// <summary>
/// Volcano layer: it moves at the pillar speed and is recycled with the same 2899 offset.
/// </summary>
public class Vol_VolcanoLayerMove : MonoBehaviour {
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
		gameObject.transform.position -=Vector3.right * (1.6f+pm.Speed+puc.turboSpeed) * Time.deltaTime;}
		else
		gameObject.transform.position -=Vector3.right * (pm.layerSpeed[2]+pm.multiplier +puc.turboSpeed) * Time.deltaTime;
		
		Vector3 screenPos = GameObject.Find("Camera").camera.WorldToScreenPoint(transform.position);
		
		if(transform.localPosition.x<-1200f)
		{
			GameObject obj= Instantiate(Resources.Load("Volcano")) as GameObject;
			obj.transform.parent=GameObject.Find("VolcanoGamePlayUI/Camera").transform;
			obj.transform.localPosition=new Vector3(gameObject.transform.localPosition.x+2899f,1,0);
			// Scale 4 differs from the other layers' 2, and the replacement must match the
			// prefab's size.
			obj.transform.localScale=new Vector3(4,4,4);
			obj.transform.eulerAngles=new Vector3(90,180,0);
			obj.transform.name="Volcano";			
			
			Destroy(gameObject);
		}
	
	}
}
