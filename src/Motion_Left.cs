using UnityEngine;

public class Motion_Left : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!Player_Motion.stop)
			transform.Translate(Vector3.left*Time.deltaTime*1.95f);
		// Removed once past x = -5 even while stopped.
		if (this.gameObject.transform.position.x < -5f) {
			Destroy(this.gameObject);
				}
	}
}
