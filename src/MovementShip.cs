/*
 * Translates a ship each frame by the negated player x, and a signed player z, from the local
 * position captured in Start, scaled by 0.00945 per second.
 */
using UnityEngine;

public class MovementShip : MonoBehaviour {

	private Vector3 playerPos;
	private SpaceObstaceGenerate sog;

	// Use this for initialization
	void Start () {
	
		playerPos = GameObject.Find("Player").transform.localPosition;
		sog = FindObjectOfType (typeof(SpaceObstaceGenerate)) as SpaceObstaceGenerate;
	}
	
	// Update is called once per frame
	void Update () {
		// rNum3, read every frame, picks the z sign: 1 moves along the negated captured z, any
		// other value along the positive z.
		if (sog.rNum3 == 1) {
			transform.Translate(new Vector3(-playerPos.x ,0,-playerPos.z) * 0.00945f * Time.deltaTime);
		} else {
			transform.Translate(new Vector3(-playerPos.x ,0,playerPos.z) * 0.00945f * Time.deltaTime); }
	}
}
