/*
 * Scrolls a snowman left at the foreground speed. After the player enters its trigger, it turns
 * the snowman's hand and head about y.
 */
using UnityEngine;

public class MovementSnowman : MonoBehaviour {
	
	private GameObject _head;
	private GameObject _hand;
	private bool Rot;
	private Player_Motion pm;
	private PowerUpControl puc;
	private float yVal;
	private float yVal1;

	// Use this for initialization
	void Start () {
	
		_head = transform.FindChild ("Snowman_head").gameObject;
		_hand = transform.FindChild ("snowman_hand").gameObject;
		pm = FindObjectOfType (typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType (typeof(PowerUpControl)) as PowerUpControl;
		// Sets the starting angles: the hand turns from 249.37 to 360 and the head from -10 to 50,
		// both at 140°/s, so the head stops after about 0.43 s and the hand after about 0.79 s.
		yVal = 249.37f;
		yVal1 = -10;

	}
	
	// Update is called once per frame
	void Update () {
		if(homeScreenScript.Mode == 1)
		{
			transform.position -=Vector3.right * (2.2f+pm.Speed+puc.turboSpeed)*Time.deltaTime;
		}
		else{
			transform.position -= Vector3.right * (pm.SpeedClassic+pm.multiplier+puc.turboSpeed)*Time.deltaTime;
		}
		if (Rot) {
			Debug.Log("chala");
			yVal = yVal + Time.deltaTime * 140;
			yVal1 = yVal1+Time.deltaTime*140;

			if(yVal>360)
			{
				yVal = 360;
			}
			if(yVal1>50)
			{
				yVal1 = 50;
			}
			_hand.transform.localEulerAngles = new Vector3(0,yVal,0);
			_head.transform.localEulerAngles = new Vector3(0,yVal1,0);
		}
	}
	void OnTriggerEnter(Collider col)
	{
		// Matches only an object named exactly "Player"; Rot is never reset, so the turn plays
		// once.
		if(col.transform.name == "Player")
		{
			Rot = true;
		}
	}
}
