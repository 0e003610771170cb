/*
 * Moves a meteor each frame in one of two directions chosen by the generator's rNum1, which is
 * read live every frame. It also adds a drift vector whose x and z counters change by one each
 * frame.
 */
using UnityEngine;

public class MovementMeteors : MonoBehaviour {

	private SpaceObstaceGenerate sog;
	private float xVal = 1000.5f;
	private float yVal = 0.001f;
	private float	speed = 0.3f;
	
	void Start () {
		sog = FindObjectOfType (typeof(SpaceObstaceGenerate)) as SpaceObstaceGenerate;
	}
	
	// Update is called once per frame
	void Update () {

		if (sog.rNum1 == 0) {
			transform.position -= transform.forward * 1.25f * Time.deltaTime;
			// Post-increment uses the old value, so the drift starts near 1000.5 × 0.003 ≈ 3
			// units/s on x and grows per frame; if rNum1 changes, the counters start moving the
			// other way.
			transform.position -= new Vector3 (xVal++, 0, yVal--) * 0.003f * Time.deltaTime;
		} else {
			transform.position -= Vector3.up * 1.25f * Time.deltaTime;
			transform.position -= new Vector3 (xVal--, 0, yVal++) * 0.003f * Time.deltaTime;
		}
	}
	
}
