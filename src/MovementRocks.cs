/*
 * Moves a volcano rock each frame like the meteor script, with the branch chosen by
 * VolcanoObstacleGenerate.rNum1, read every frame.
 */
using UnityEngine;

public class MovementRocks : MonoBehaviour {

	private VolcanoObstacleGenerate vog;

	private float xVal = 1000.5f;
	private float yVal = 0.001f;
	private float speed = 0.3f;

	void Start () {
		vog = FindObjectOfType (typeof(VolcanoObstacleGenerate)) as VolcanoObstacleGenerate;

	}
	
	// Update is called once per frame
	void Update () {

		if (vog.rNum1 == 0) {
			transform.position -= transform.forward * 1.25f * Time.deltaTime;
			// The counters change once per frame, not per second, so the drift depends on frame
			// rate: at 60 fps xVal reaches about 1060.5 after one second.
			transform.position -= new Vector3 (xVal++, 0, yVal--) * 0.003f * Time.deltaTime;
		} else {
			transform.position -= Vector3.up * 1.25f * Time.deltaTime;
			transform.position -= new Vector3 (xVal--, 0, yVal++)* 0.003f * Time.deltaTime;

		}
		
	}
}
