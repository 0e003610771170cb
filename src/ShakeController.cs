using UnityEngine;

/// <summary>
/// On the CameraShaking prefab: shakes the gameplay camera through camera_shake, puts the camera
/// back and is gone after destroyTime seconds.
/// </summary>
public class ShakeController : MonoBehaviour {

	public float destroyTime;

	private GameObject cam;
	private Vector3 camPos;

	void Start()
	{
		cam = GameObject.Find("Camera");
		camPos = cam.transform.localPosition;
		gameObject.AddComponent<camera_shake>().camera = cam;
		Destroy(gameObject, destroyTime);
	}

	void OnDestroy()
	{
		// camera_shake leaves the camera at its last offset; the world may also be gone by now.
		if (cam != null)
			cam.transform.localPosition = camPos;
	}
}
