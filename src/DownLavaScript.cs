using UnityEngine;

public class DownLavaScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves left at 3.1 units per second, frame-rate independent.
		transform.position -= Vector3.right * 3.1f * Time.deltaTime;
	}
}
