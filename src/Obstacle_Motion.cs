using UnityEngine;

public class Obstacle_Motion : MonoBehaviour {

	Player_Motion motion;

	// Use this for initialization
	void Start () {


	}

	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.left*(Time.deltaTime*2.15f));
	}

}
