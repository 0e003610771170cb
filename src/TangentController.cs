using UnityEngine;

/// <summary>
/// One piece of the endless hill (prefab "Hill"), chained by Generator and HillGenerator. Like the ice
/// and volcano cave segments, it bends its skinned mesh at random between minCap and maxCap, bakes
/// the shape into its collider, scrolls left and is destroyed once it has left the screen.
/// </summary>
public class TangentController : MonoBehaviour {

	public MeshCollider myColl;
	public SkinnedMeshRenderer myRenderer;
	public Transform[] handlersMiddle;
	public Transform leftHandler;
	public Transform rightHandler;
	public float speed = 2.2f;

	/// <summary>
	/// Height bounds of the peak and the right edge; the generators reset them and raise them over
	/// about 30 s.
	/// </summary>
	public static float maxCap;
	public static float minCap;

	/// <summary>
	/// Right edge height of the last piece, where the next piece starts.
	/// </summary>
	static float prevRightPos;

	float DestroyPos;

	void Start()
	{
		GenerateRandomness();
		Mesh newMesh = new Mesh();
		myRenderer.BakeMesh(newMesh);
		myColl.sharedMesh = newMesh;
		// The baked mesh already carries this object's scale, so the collider object undoes it.
		float scale = transform.localScale.y;
		myColl.gameObject.transform.localScale = new Vector3(1f / scale, 1f / scale, 1f / scale);
		Camera cam = Camera.main;
		// Off screen once the right edge has passed the screen's left edge.
		DestroyPos = cam.ScreenToWorldPoint(new Vector3(0, 0, cam.transform.position.z)).x - myColl.bounds.extents.x;
	}

	public MeshCollider getCollider()
	{
		return myColl;
	}

	void Update()
	{
		transform.position -= Vector3.right * speed * Time.deltaTime;
		if (transform.position.x < DestroyPos)
		{
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Left edge at the previous right edge, a random peak in the middle handler and a random right
	/// edge. The handlers between ease in and out, so the slope is flat at both edges and at the peak
	/// and neighbouring pieces meet with the same tangent.
	/// </summary>
	void GenerateRandomness()
	{
		float peak = Random.Range(minCap, maxCap);
		float right = Random.Range(minCap, maxCap);
		SetHeight(leftHandler, prevRightPos);
		SetHeight(rightHandler, right);
		int mid = handlersMiddle.Length / 2;
		for (int i = 0; i < handlersMiddle.Length; i++)
		{
			float from = i <= mid ? prevRightPos : peak;
			float to = i <= mid ? peak : right;
			float t = i <= mid ? (i + 1f) / (mid + 1f) : (i - mid) / (float)(handlersMiddle.Length - mid);
			t = t * t * (3f - 2f * t);
			SetHeight(handlersMiddle[i], from + (to - from) * t);
		}
		prevRightPos = right;
	}

	void SetHeight(Transform handler, float y)
	{
		handler.localPosition = new Vector3(handler.localPosition.x, y, handler.localPosition.z);
	}
}
