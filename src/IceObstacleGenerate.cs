/*
 * Builds an endless chain of IceMountain hills. Awake creates the first hill, and Update adds the
 * next one each time the current hill's x falls below nextTrigger. Start sets the
 * IceCaveController caps, which Update then raises over time, and schedules repeated snowman
 * spawns. Update also shows a "Level 3 Unlocked" label, saves LastLevel and clears the label after
 * about delay seconds.
 */
using UnityEngine;


public class IceObstacleGenerate : MonoBehaviour {
	
	/// <summary>
	/// Repeat interval in seconds for SnowmanIns. InvokeRepeating reads it only once, in Start, so
	/// later changes have no effect.
	/// </summary>
	float varSnow = 3.5f;
	
	float destro = -3.5f;
	
	GameObject _snowman;
	
	GameObject _prototype;
	
	float yVal;

	private GameObject currentHill;
	private GameObject player;
	private MeshCollider currentCollider;
	public Camera cam;
	/// <summary>
	/// World x position that the newest hill must pass before the next hill is spawned.
	/// </summary>
	private float nextTrigger;
	public GameObject parentSnow;
	float delay=2f;
	float timer;
	bool startTimer=false;
	IceCaveController icc;

	private DisplayPlayer pro;
	
	// Use this for initialization
	void Awake () {
		// Awake runs before Start, so currentHill already exists when Start reads its collider.
		Vector3 pos = new Vector3(-0.1f, -1.05f, 0f);
		currentHill = GenerateHill(pos);
	}
	
	
	void Start(){
	
		parentSnow = Instantiate(Resources.Load("parent")) as GameObject;
		parentSnow.name = "parent";

		_snowman = Resources.Load("Snow_man") as GameObject;
		
		IceCaveController.maxCap = 7f;
		IceCaveController.minCap = 2.5f;
		
		cam = Camera.main.GetComponent<Camera>();
		
		nextTrigger = 1.3064f;

		//fetching the collider rect of imported game object
		currentCollider = currentHill.GetComponent<IceCaveController>().getCollider();

		icc=(IceCaveController)FindObjectOfType(typeof(IceCaveController));
		// The first snowman appears after 4.5 s, then one every varSnow (3.5 s).
		InvokeRepeating("SnowmanIns",4.5f, varSnow);
	}

	//Generating player dynamically
	private void GeneratePlayer()
	{
		_prototype = Instantiate(Resources.Load("GamePlayer")) as GameObject;
		_prototype.transform.parent = GameObject.Find("Camera/Player").transform;
		_prototype.name = "GamePlayer";
		_prototype.transform.localScale = new Vector3(0.0035f, 0.0045f, 1);
	}

	void UnLocked()
	{
		if (PlayerPrefs.GetInt ("LastLevel") == 2) {
			
			GameObject.Find("IceGamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text="Level 3 Unlocked";
			PlayerPrefs.SetInt ("LastLevel", 3);
			startTimer=true;

		}
	}

	
	public float getDestroyPos()	{
		
		return destro;
	}
	
	void Update () 
	{
		if(currentHill != null)
		{
			if(currentHill.transform.position.x < nextTrigger)
			{
				//set the pos for next hill
				Vector3 pos = new Vector3(currentHill.transform.position.x + (currentCollider.bounds.extents.x * 1.95f), currentHill.transform.position.y, 0);
				Debug.Log ("hill pos = " + currentHill.transform.position);
				
				//generate the hill at the defined positon
				currentHill = GenerateHill(pos);
				
				//refresh the collider for newly created hill
				currentCollider = currentHill.GetComponent<IceCaveController>().getCollider();
			}
			
			if(IceCaveController.maxCap < 10)
			{
				// The rate is deltaTime × (10/300) × 5, which is 1/6 per second, so maxCap rises
				// from 7 to 10 in about 18 s.
				IceCaveController.maxCap += Time.deltaTime * (10f/300f) * 5f;
			}
			if(IceCaveController.minCap < 2)
			{
				// The rate is deltaTime × (10/300) × 3, which is 0.1 per second.
				IceCaveController.minCap += Time.deltaTime * (10f/300f) * 3f;
			}
			
			}//if(currentHill!=null) ends here

		// Once started, the timer runs until it passes delay (2 s); then the label is cleared and
		// the timer reset for the next unlock.
		if (startTimer) {
			if (timer <= delay) {
				timer += Time.deltaTime;
			}else if (timer > delay){
				GameObject.Find ("IceGamePlayUI/Camera/levelLabel").GetComponent<UILabel> ().text = string.Empty;
				timer = 0f;
				startTimer=false;
				
			}
		}

		// In mode 1, when Player_Motion.time passes 65 s, this shows the unlock and saves
		// LastLevel = 3. Because LastLevel is then no longer below 3, it fires only once.
		if (homeScreenScript.Mode == 1 && PlayerPrefs.GetInt ("LastLevel") < 3  && Player_Motion.time> 65f  && startTimer==false) {
			
			GameObject.Find ("IceGamePlayUI/Camera/levelLabel").GetComponent<UILabel> ().text = "Level 3 Unlocked";
			PlayerPrefs.SetInt ("LastLevel", 3);
			startTimer=true;
		}
	}

	
	void SnowmanIns()
	{

		// Spawns only while the ice UI camera exists, since the snowman is parented to it.
		if (GameObject.Find ("IceGamePlayUI/Camera") != null) {
			GameObject _snowmanIns = Instantiate(_snowman) as GameObject;
			
			_snowmanIns.name = "Snowman";

			_snowmanIns.transform.parent = GameObject.Find ("IceGamePlayUI/Camera").transform;
			
			_snowmanIns.transform.eulerAngles = new Vector3(90f,180f,0f);
			
			_snowmanIns.transform.localScale = new Vector3(2f,2f,2f);

			// The integer Random.Range excludes its upper bound, so val is 0, 1 or 2, and every
			// case sets yVal.
			int val = Random.Range (0, 3);
			
			if (val == 0) {
				yVal = -200f;
				
			}
			if (val == 1) {
				
				yVal = -250f;
			}
			if (val == 2) {
				
				yVal = -225f;
			}

			_snowmanIns.transform.localPosition = new Vector3 (750f, icc.SnowPos.y + yVal, -100f);
			
			Destroy (_snowmanIns, 4.5f);
			
			}
	}


	/// <summary>
	/// Each hill is rotated 180° about y and tagged "obstacle".
	/// </summary>
	GameObject GenerateHill(Vector3 pos)
	{
		Quaternion qt = Quaternion.Euler(new Vector3 (0,180,0));
		GameObject go = Instantiate(Resources.Load("IceMountain") as GameObject, pos, qt) as GameObject;
		go.tag = "obstacle";
		return go;
	}
}
