/*
 * Scrolls this object left each frame at a speed read from the player and power-up controllers;
 * once it is off screen and far enough left, it spawns a new mountain piece further right and
 * destroys itself.
 */
using UnityEngine;

public class Background_move : MonoBehaviour 
{
	Player_Motion pm;
	PowerUpControl puc;
	float yval,zval;
	void Start ()
	{
			pm=(Player_Motion) FindObjectOfType(typeof(Player_Motion));
			puc=(PowerUpControl) FindObjectOfType(typeof(PowerUpControl));
	}

	void Update ()
	{
        if (homeScreenScript.Mode == 1)
        {
            // Mode 1 adds a fixed 0.65 base to the player speed and turbo.
            gameObject.transform.position -= Vector3.right * (0.65f + pm.Speed + puc.turboSpeed) * Time.deltaTime;
        }
        else
        {
            gameObject.transform.position -= Vector3.right * (pm.SpeedClassic + pm.multiplier + puc.turboSpeed) * Time.deltaTime; 
        }
		Vector3 endpoint = GameObject.Find("Camera").camera.WorldToScreenPoint(transform.position);
		if(endpoint.x<1)
		{
			if(gameObject.transform.localPosition.x<=-1500)
			{
				GameObject go=(GameObject)Instantiate(Resources.Load("Latest_Mountains1"));
				go.transform.parent=GameObject.Find("GamePlayUI/Camera").transform;
				// Offset by 2980, so a piece at -1500 respawns at 1480.
				go.transform.localPosition=new Vector3(gameObject.transform.localPosition.x+2980,-36,0);
				go.transform.localScale=new Vector3(1,1,1);
				go.transform.eulerAngles=new Vector3(90,180,0);
				Destroy(gameObject);
			}
		}
	}
}
