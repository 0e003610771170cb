using UnityEngine;

public class testJerk : MonoBehaviour {

    private Vector3 pos;
    public float speed;
    public int dir=1;

	// Use this for initialization
	void Start () {
        pos = transform.position;
        // Interpolating the root rigidbody smooths the drawn motion between physics steps.
        transform.root.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
       
	}
	
	// Update is called once per frame
	void FixedUpdate () {

        // Moves left at speed units per second; dir = -1 reverses the direction.
        transform.position -= Time.deltaTime * Vector3.right * speed * dir;

    }
}
