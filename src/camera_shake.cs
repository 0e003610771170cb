using UnityEngine;

public class camera_shake : MonoBehaviour {
	
	public GameObject camera;
	
	private float shake = 2f;
	// How long the object should shake for.
	
	private float shakeAmount = 2f;
	// Amplitude of the shake. A larger value shakes the camera harder.
	
	private float decreaseFactor = 1.0f;

	void Update()
	{
		// Jitters the camera for about 2 s and then stops; the camera is left at its last offset,
		// not reset.
		if (shake > 0)
		{
			camera.transform.localPosition = Random.insideUnitSphere * shakeAmount;
			shake -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			shake = 0.0f;
		}
		
	}

}
