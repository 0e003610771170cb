using UnityEngine;

public class BoostRotationHandler : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Both the player and this object are held unrotated every frame.
		GameObject.Find("Player").transform.eulerAngles=Vector3.zero;
		transform.eulerAngles=Vector3.zero;
	}
}
