/*
 * Spawns a chain of "Hill" prefabs, adding the next one each time the newest moves left past a
 * trigger x, and slowly raises TangentController's shared static caps; Start places the first hill
 * and sets the caps, Update does the rest.
 */
using UnityEngine;

public class HillGenerator : MonoBehaviour {

	GameObject currentHill;
	MeshCollider currentCollider;
	public Camera cam;
	/// <summary>
	/// World x that the newest hill must pass below before another spawns.
	/// </summary>
	float nextTrigger;

    void Start () {
    	TangentController.maxCap = 13f;
    	TangentController.minCap = 2f;
		cam = Camera.main.camera;
		Vector3 generatePosition;   
		generatePosition = cam.ScreenToWorldPoint(new Vector3(-Screen.width * 0.2f, Screen.height * 1.235f, cam.transform.position.z)); 
		generatePosition = new Vector3(generatePosition.x, generatePosition.y, 60f);
		
		currentHill = GenerateHill(generatePosition);

		currentCollider = currentHill.GetComponent<TangentController>().getCollider();

		nextTrigger = cam.ScreenToWorldPoint(new Vector3(-Screen.width * 0.05f, Screen.height * 1.235f, cam.transform.position.z)).x;
	}
	
	void Update () {
		if(currentHill != null){
			if(currentHill.transform.position.x < nextTrigger){
				// 1.95 half-widths is just under one full width, so each new hill slightly
				// overlaps the previous one.
				Vector3 generatePosition = new Vector3 (currentHill.transform.position.x + currentCollider.bounds.extents.x * 1.95f, currentHill.transform.position.y, 60f); 
				currentHill = GenerateHill(generatePosition);
				currentCollider = currentHill.GetComponent<TangentController>().getCollider();
			}
			if(TangentController.maxCap < 18f){
    			// maxCap grows 1/6 per second and minCap 0.1 per second, so both reach their
    			// limits after about 30 seconds.
    			TangentController.maxCap += Time.deltaTime * (1 / 30f) * 5;
			}
			if(TangentController.minCap < 5f){
    			TangentController.minCap += Time.deltaTime * (1 / 30f) * 3;
			}
		}

	}

	GameObject GenerateHill(Vector3 pos){
		Quaternion rot = Quaternion.Euler(new Vector3 (0,180,0));
		return Instantiate(Resources.Load("Hill") as GameObject, pos, rot) as GameObject;
	}
}
