/*
 * Scrolls the object left each frame at level speed: in mode 1 a fixed 0.65 plus player speed,
 * otherwise classic speed plus multiplier, with any turbo added on top.
 */
using UnityEngine;

public class camelMove : MonoBehaviour
{
	private Player_Motion pm;
	private PowerUpControl puc;
	// Use this for initialization
	void Start ()
	{
		pm = FindObjectOfType (typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType (typeof(PowerUpControl)) as PowerUpControl;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(homeScreenScript.Mode == 1)
			gameObject.transform.position -= Vector3.right *(0.65f + pm.Speed+puc.turboSpeed) * Time.deltaTime;
		else
			gameObject.transform.position-=  Vector3.right *(pm.SpeedClassic+pm.multiplier+puc.turboSpeed) * Time.deltaTime;
		
		}
}
