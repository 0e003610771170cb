using UnityEngine;

public class Cactus_motion : MonoBehaviour 
{
	
	// Use this for initialization
	
		void Start () 
	{
	
	}
	
	// Update is called once per frame

	void Update () 
	{
		// Drifts left at a fixed 1.35 units per second, whatever the player's speed.
		gameObject.transform.position -= Vector3.right * 1.35f * Time.deltaTime;
		
	}
}
