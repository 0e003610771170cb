using UnityEngine;

/// <summary>
/// Scrolls at a fixed 6.15 per second, independent of player speed, while rocking.
/// </summary>
public class Movement_Monkey : MonoBehaviour {

	float IntAngle;

	// Use this for initialization
	void Start () {

		IntAngle = 115f;
		
		InvokeRepeating("RotateAround",0,0.01f);
	}
	
	// Update is called once per frame
	void Update () {
		
		gameObject.transform.position -=Vector3.right * 6.15f * Time.deltaTime;
	}
	
	void RotateAround()
	{ 
		IntAngle--;
		transform.eulerAngles = new Vector3(0,0,IntAngle);
		
		// The angle drops by exactly 1 from 115, so it reaches -85 exactly and wraps after 200
		// ticks.
		if (IntAngle == -85f) {
			IntAngle = 115f;
		}
		
	}
}
