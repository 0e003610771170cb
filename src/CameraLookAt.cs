using UnityEngine;

public class CameraLookAt : MonoBehaviour {

	public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Re-aims every frame, so the camera tracks a moving target.
		transform.LookAt(target);
	}
}
