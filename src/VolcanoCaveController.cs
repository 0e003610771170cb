/*
 * Builds one randomized section of volcano cave wall and scrolls it. Start moves the skinned
 * mesh's handler bones to random heights, bakes the deformed mesh, shifts its UVs by each vertex's
 * displacement and uses the result for both rendering and collision. Static signGlobal and
 * prevRightPos carry one piece's right edge into the next piece's left edge so consecutive pieces
 * join. Update moves the piece left at a speed that depends on the mode plus any turbo, and
 * destroys it past the generator's destroy position.
 */
using System;
using UnityEngine;


public class VolcanoCaveController : MonoBehaviour 
{
	public MeshCollider myColl;
	public MeshFilter realFilter;
	public SkinnedMeshRenderer myRenderer;
	private float speed = 2.4f;
	private Camera cam;
	private float DestroyPos;
	//signGlobal has 1 or -1
	private static int signGlobal ;
	private static float prevRightPos;
	private float currentRight;
	private Mesh currentMesh;
	/// <summary>
	/// Clamp bounds for every generated height; they are static and not set in this class.
	/// </summary>
	public static float maxCap;
	public static float minCap ;
	private static float defaultPos = 10f;

	public Transform[] handlersMiddle;
	public Transform leftHandler;
	public Transform rightHandler;

	private Player_Motion pm;
	private PowerUpControl puc;
	private VolcanoObstacleGenerate vog;
	// Use this for initialization
	void Start () {

		cam = Camera.main.camera;
		vog = FindObjectOfType (typeof(VolcanoObstacleGenerate)) as VolcanoObstacleGenerate;
		pm = FindObjectOfType (typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType (typeof(PowerUpControl)) as PowerUpControl;
		DestroyPos = vog.getDestroyPos ();
		Debug.Log ("destroy pos  = " + DestroyPos);
		Vector3[] vertices = myRenderer.sharedMesh.vertices;
		Vector2[] baseUV = myRenderer.sharedMesh.uv;
		// The unskinned positions, compared below with the baked ones.
		Vector3[] baseVertices = myRenderer.sharedMesh.vertices;
		
		GenerateRandomness ();
		
		Mesh newMesh = new Mesh ();
		
		// BakeMesh captures the shape set by the handler positions in GenerateRandomness, so that
		// call must come first.
		myRenderer.BakeMesh (newMesh);
		
		Vector3[] currentVertices = newMesh.vertices;
		
		for (int i = 0; i < currentVertices.Length; ++i) {
			
			// The UV v-coordinate shifts by the displacement: baked y 0.5 and base y 3 give
			// (5-3)/10 = 0.2.
			float xDisplacement = ((currentVertices [i].y * 10) - baseVertices [i].y) / 10;
			
			baseUV [i].y += xDisplacement;
		}
		
		newMesh.uv = baseUV;
		
		realFilter.sharedMesh = newMesh;
		
		myColl.sharedMesh = newMesh;
		
		float scaleReal = transform.localScale.y;
		
		float scaleRealx = transform.localScale.x;
		
		// The collider object is scaled by the inverse of this object's y scale on all three axes.
		myColl.gameObject.transform.localScale = new Vector3(1 / scaleReal, 1 / scaleReal, 1 / scaleReal);
		
		transform.parent = vog.parentVolcano.transform.FindChild ("GameObject").transform;
	}

	public MeshCollider getCollider ()
	{
		return myColl;
	}

	// Update is called once per frame
	void Update () {

		// Mode 1 scrolls at a base of 2.4 plus player speed; other modes use the classic speed and
		// multiplier. Turbo adds to both.
		if (homeScreenScript.Mode == 1)
						transform.position -= Vector3.right * (speed + pm.Speed + puc.turboSpeed) * Time.deltaTime;
				else
						transform.position -= Vector3.right * (pm.SpeedClassic + pm.multiplier + puc.turboSpeed) * Time.deltaTime;
		
		if (transform.position.x < DestroyPos) {
			Debug.Log ("hua kya ");
			Destroy (gameObject);
		}

	}

	//randomized position of vertices
	private void GenerateRandomness() {
		
		int sign =UnityEngine.Random.Range(0,2);
		
		int signOfChangeInRight =0;

		float currentLeft =0f;

		// First piece: left starts at 10 plus or minus 2 to 5, right moves the opposite way, both
		// are clamped, and the seam is at 0.1. Example: sign 1 with draws 3 and 4 gives left 13
		// and right 6 before clamping.
		if (signGlobal == 0) {
						signOfChangeInRight = UnityEngine.Random.Range (0, 2);
			if(signOfChangeInRight==0)
				signOfChangeInRight = 1;
			else
				signOfChangeInRight = -1;
						signGlobal = signOfChangeInRight;
						
						currentLeft = 10f + ( signGlobal * UnityEngine.Random.Range (2f, 5f));
			currentLeft = Mathf.Clamp(currentLeft,minCap,maxCap);
			
						currentRight = 10f - (signGlobal * UnityEngine.Random.Range (2f, 5f));
						currentRight = Mathf.Clamp(currentRight,minCap,maxCap);
			prevRightPos = 0.1f;
		} else {
			// Later pieces start where the last one ended. Example: prevRightPos 8, sign -1 and
			// draws 3 and 2 give left 5 and right 5+2 = 7.
			signGlobal = - signGlobal;

			currentLeft = prevRightPos + (signGlobal * UnityEngine.Random.Range (2f, 5f));

			currentLeft = Mathf.Clamp(currentLeft,minCap,maxCap);

			currentRight = currentLeft- (signGlobal * UnityEngine.Random.Range (2f, 5f));
			currentRight = Mathf.Clamp(currentRight,minCap,maxCap);

					}

		leftHandler.localPosition = new Vector3 (leftHandler.localPosition.x,prevRightPos,leftHandler.localPosition.z);

		rightHandler.localPosition = new Vector3 (rightHandler.localPosition.x,currentRight,
		                                          rightHandler.localPosition.z);

		handlersMiddle [9].localPosition = new Vector3 (handlersMiddle [9].localPosition.x, currentLeft, handlersMiddle [9].localPosition.z);

		var fromY = prevRightPos;
		var toY = currentLeft;
		// Handlers 0 to 8 climb from the seam toward currentLeft. Each moves a random fraction, at
		// most (a+1)/10, of the gap left from the previous handler, so none passes the target;
		// handler 9 sits at currentLeft.
		for(var a = 0; a < 9; ++a) {
			var t = UnityEngine.Random.Range(0f, ((a + 1) / 10f));

			handlersMiddle [a].localPosition = new Vector3 (handlersMiddle [a].localPosition.x, fromY + (toY - fromY) * t, handlersMiddle[a].localPosition.z);
			fromY = handlersMiddle [a].localPosition.y;
		}

		
		fromY = currentLeft;
		toY = currentRight;
		// Handlers 10 to 18 walk the same way from currentLeft toward currentRight.
		for(var a = 10; a < 19; ++a) {
			var t = UnityEngine.Random.Range(0f, ((a + 1 - 10) / 10f));
			handlersMiddle [a].localPosition = new Vector3 (handlersMiddle [a].localPosition.x, fromY + (toY - fromY) * t, handlersMiddle [a].localPosition.z);
			fromY = handlersMiddle [a].localPosition.y;
		}
		defaultPos = currentLeft;
		// The stored right edge becomes the next piece's left handler height, so pieces join.
		prevRightPos = currentRight;
	
	}
}
