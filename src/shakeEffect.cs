using UnityEngine;

public class shakeEffect : MonoBehaviour {

    private float x_val;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
