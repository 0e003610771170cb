/*
 * Moves a comet each frame along the negated x and z of the player's local position, which is
 * captured once in Start, scaled by 0.0095 per second.
 */
using UnityEngine;

public class MovementComets : MonoBehaviour {

	private Vector3 playerPos;
	private SpaceObstaceGenerate sog;
	// Use this for initialization
	void Start () {
		playerPos = GameObject.Find("Player").transform.localPosition;
		sog = FindObjectOfType (typeof(SpaceObstaceGenerate)) as SpaceObstaceGenerate;
	}
	
	// Update is called once per frame
	void Update () {
		// Both branches apply the same translation, so rNum2 does not change the path; Translate
		// uses the comet's own local axes.
		if (sog.rNum2 == 1) {
			transform.Translate(new Vector3(-playerPos.x,0,-playerPos.z) * 0.0095f * Time.deltaTime);
		} else {
			transform.Translate(new Vector3(-playerPos.x,0,-playerPos.z) * 0.0095f * Time.deltaTime);
		}
	}
}
