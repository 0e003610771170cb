/*
 * Builds one randomly shaped ice cave segment and scrolls it left until it passes the generator's
 * destroy position. Start first poses the skinned mesh's handler bones in GenerateRandomness, then
 * bakes that pose into a new mesh that is used for both drawing and collision. Static fields carry
 * the last segment's right height and a direction sign from one instance to the next, so each
 * segment starts where the previous one ended and alternates rising and falling.
 */
using System;
using UnityEngine;

public class IceCaveController : MonoBehaviour {

	float speed=2.2f;

	float DestroyPos;
	Player_Motion pm;
	PowerUpControl puc;
	Camera cam;

	/// <summary>
	/// Direction of the current segment. It is 0 until the first segment picks +1 or -1, and each
	/// later segment negates it.
	/// </summary>
	static int signGlobal = 0;

	public MeshCollider myColl;
	public MeshFilter realFilter;
	public SkinnedMeshRenderer myRenderer;
	/// <summary>
	/// Right-edge height of the last segment built, which the next segment reads as its left-edge
	/// height.
	/// </summary>
	static float prevRightPos = 0;
	float currentRight;
	Mesh currentMesh;

	static float defaultPos = 10;
	
	public static float maxCap;
	public static float minCap;

	public Transform[] handlersMiddle;
	public Transform leftHandler;
	public Transform rightHandler;

	IceObstacleGenerate gen;
	public Vector3 SnowPos;



	// Use this for initialization
	void Start () {
		cam = Camera.main.camera;
		gen = FindObjectOfType(typeof(IceObstacleGenerate)) as IceObstacleGenerate;
		pm = FindObjectOfType(typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType(typeof(PowerUpControl)) as PowerUpControl;
		DestroyPos = gen.getDestroyPos();
		Debug.Log ("destroy pos  = " + DestroyPos);

		Vector3[] tempVertices = myRenderer.sharedMesh.vertices;
		Vector2[] tempUvs = myRenderer.sharedMesh.uv;

		Vector3[] realVertices = myRenderer.sharedMesh.vertices;


		// This must run before BakeMesh, because baking captures the current bone pose; baking
		// first would freeze the unposed shape.
		GenerateRandomness ();


		Mesh newMesh = new Mesh();

		myRenderer.BakeMesh(newMesh);

		Vector3[] newVertices = newMesh.vertices;

		for(int i=0;i<newVertices.Length;i++)
		{
			// Compare positions.
			float newUVY = ((newVertices[i].y*10)-realVertices[i].y)/10; 
			tempUvs[i].y +=newUVY;
		}

		newMesh.uv = tempUvs;
		realFilter.sharedMesh = newMesh;
		myColl.sharedMesh = newMesh;

		float scaleRatioY =  transform.localScale.y;
		float scaleRatioX = transform.localScale.x;
		myColl.gameObject.transform.localScale = new Vector3(1f / scaleRatioY , 1f / scaleRatioY , 1f / scaleRatioY) ;
		transform.parent = gen.parentSnow.transform.FindChild ("GameObject").transform;

	}

	public MeshCollider getCollider() {
		return myColl;
	}
	
	// Update is called once per frame
	void Update () {
		if (homeScreenScript.Mode == 1)
			transform.position -= (Vector3.right * (speed+pm.Speed+puc.turboSpeed) * Time.deltaTime);
		else
			transform.position -= (Vector3.right * (pm.SpeedClassic+pm.multiplier+ puc.turboSpeed) * Time.deltaTime);





		if(transform.position.x<DestroyPos)
		{
			Destroy (this.gameObject);
		}
	}


	void GenerateRandomness()
	{
		int sign = UnityEngine.Random.Range (0, 2);



		int sign2 = 0;
		float currentLeft = 0;
		
		if(signGlobal==0)
		{
			sign2 =UnityEngine.Random.Range (0,2);
			
			if(sign2==0)
			{
				sign2 =1;
			}
			else
			{
				sign2 = -1;
			}

			signGlobal = sign2;
			// First segment: with sign +1 and draws of 3 and 4, left is 13 and right is 6 before
			// clamping to minCap..maxCap, and the left edge is pinned at 0.1.
			currentLeft = 10 + (signGlobal * UnityEngine.Random.Range(2f,5f));
			currentLeft = Mathf.Clamp(currentLeft,minCap,maxCap);
			currentRight = 10 - (signGlobal * UnityEngine.Random.Range(2f,5f)); 
			currentRight = Mathf.Clamp(currentRight,minCap,maxCap);
			prevRightPos = 0.1f;
		}
		
		else
		{
			// Later segments flip direction and start from the previous right height. After a
			// right of 6, sign -1 with draws of 3 and 2 gives left 3 and right 5.
			signGlobal = -signGlobal;
			currentLeft = prevRightPos + (signGlobal * UnityEngine.Random.Range(2f,5f)); 
			currentLeft = Mathf.Clamp(currentLeft,minCap,maxCap);
			currentRight = currentLeft - (signGlobal * UnityEngine.Random.Range(2f,5f)); 
			currentRight = Mathf.Clamp(currentRight,minCap,maxCap);

		}
		
		
		
		leftHandler.localPosition = new Vector3 (leftHandler.localPosition.x, prevRightPos, leftHandler.localPosition.z);
		
		rightHandler.localPosition = new Vector3 (rightHandler.localPosition.x, currentRight, rightHandler.localPosition.z);
		
		handlersMiddle [9].localPosition = new Vector3 (handlersMiddle [9].localPosition.x, currentLeft, handlersMiddle [9].localPosition.z);
		SnowPos = new Vector3 (handlersMiddle [9].localPosition.x, currentLeft, handlersMiddle [9].localPosition.z);

		float prevY = prevRightPos;
		float currentY = currentLeft;
		// Bones 0 to 8 walk from the left edge toward the peak at bone 9, each covering a random
		// fraction, at most (j+1)/10, of the gap left from the bone before. Bones 10 to 18 do the
		// same from the peak to the right edge, so handlersMiddle needs at least 19 entries.
		for (int j=0; j<9; j++) {
			float randomY = UnityEngine.Random.Range(0f , (float)(j+1)/10f);
			handlersMiddle [j].localPosition = new Vector3 (handlersMiddle [j].localPosition.x, (prevY + ((currentY - prevY) * randomY)), handlersMiddle [j].localPosition.z);
			prevY = handlersMiddle [j].localPosition.y;
		}
		
		prevY = currentLeft;
		currentY = currentRight;
		
		
		for (int j=10; j<19; j++) {
			float randomY = UnityEngine.Random.Range(0f , (float)(j+1-10)/10f);
			handlersMiddle [j].localPosition = new Vector3 (handlersMiddle [j].localPosition.x, (prevY + (currentY - prevY) * randomY), handlersMiddle [j].localPosition.z);
			prevY = handlersMiddle [j].localPosition.y;
		}
		
		if (GameObject.Find ("Snowman")) {
			int chooseIndex = UnityEngine.Random.Range (7, 12);
			Debug.Log ("it is set here" + SnowPos.y);

		}

		defaultPos = currentLeft;
		prevRightPos = currentRight;
		
	}

}
