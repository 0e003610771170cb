using UnityEngine;

public class ChaseLavaScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Sinks at 0.45 units per second, frame-rate independent.
		transform.position += Vector3.down * 0.45f * Time.deltaTime;
	}
}
