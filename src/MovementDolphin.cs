/*
 * Slides a dolphin left at the mode-1 layer speed while spinning it around z. Start picks a start
 * angle and repeats RotateAround every 0.01 s, and each call adds 0.85 degrees.
 */
using UnityEngine;

public class MovementDolphin : MonoBehaviour {


	float IntAngle;
	private Player_Motion pm;
	private PowerUpControl puc;

	// Use this for initialization
	void Start () {
		pm = FindObjectOfType (typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType (typeof(PowerUpControl)) as PowerUpControl;
		// Range(0,3) gives 0, 1 or 2, so -120 is chosen one time in three and -150 two times in
		// three.
		int angleChoice = Random.Range (0,3);
		if (angleChoice == 0) {
			IntAngle = -120;
		} else {
			IntAngle = -150;

		}
		Debug.Log ("int angle is = " + IntAngle);
	
		// The spin rate follows the invoke interval, not Time.deltaTime.
		InvokeRepeating("RotateAround",0,0.01f);
	}
	
	// Update is called once per frame
	void Update () {

		gameObject.transform.position -=Vector3.right * (1.8f+pm.Speed+puc.turboSpeed)*Time.deltaTime;
	}
	
	void RotateAround()
	{ 
		IntAngle = IntAngle+0.85f ;
		transform.eulerAngles = new Vector3(0,0,IntAngle);
		
	}
}
