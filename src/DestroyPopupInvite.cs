using UnityEngine;

public class DestroyPopupInvite : MonoBehaviour
{
	GameObject MCamera;
	// Use this for initialization
	void Start ()
	{
		MCamera = GameObject.Find("HomeScreenUI/Camera");
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void x_Button()
	{
		// Closing the invite removes the whole popup object.
		Destroy(gameObject);
	}
}
