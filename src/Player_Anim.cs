/*
 * Drives the player's look. Start caches the material colour and swaps the texture between
 * _player[0] and _player[1] every 0.05 seconds. StartFlash makes Update set a random alpha of 0.2
 * to 0.5 each frame for 1.15 seconds. After that, SetAlphaBack restores full alpha and calls
 * Player_Motion.resetAfterHit. StartEffect attaches a Blast instance to the Player object for 0.8
 * seconds and disables the player's collision.
 */
using UnityEngine;

public class Player_Anim : MonoBehaviour {

	public Texture2D[] _player;
	int toggle;
	public Material mat;
	public Color startColor;
	GameObject _cloud;
	GameObject cloud;
	float flashTimer;
	bool flashnow;
	AlphaHandler ah;
	Player_Motion pm;


	// Use this for initialization
	void Start () {

		startColor = mat.GetColor ("_Color");
		InvokeRepeating ("Animate", 0f, 0.05f);

		mat.SetColor ("_Color", new Color(startColor.r,startColor.g,startColor.b,1f));
		_cloud = Resources.Load ("Blast") as GameObject;
		pm = FindObjectOfType (typeof(Player_Motion)) as Player_Motion;
	}
	
	// Update is called once per frame
	void Update () {

		if (flashnow) {
			flashTimer+=Time.deltaTime;
			if(flashTimer < 1.15f)
				Flash();
			else{
				SetAlphaBack();
			}
		}
	}
	
	void Animate(){
		mat.mainTexture = _player [toggle];
		toggle++;
		if(toggle > 1){
			toggle = 0;
		}
	}
	
	public void StartFlash () {

		flashnow = true;
	}
	
	public void StartEffect () {
		
		if(GameObject.Find("Player")!=null){
			
			cloud = Instantiate(_cloud) as GameObject;
			cloud.transform.parent = GameObject.Find("Player").transform;
			pm.DisableCol ();
			cloud.transform.localPosition = new Vector3(0.4f,0f,0f); 
			cloud.transform.localScale = new Vector3(1.5f,1.5f,1f);
			cloud.transform.name = "Particle";
			cloud.transform.localEulerAngles = new Vector3(0f,0f,0f);
			Destroy(cloud,0.8f);
			
		}
		
	}
	
	
	void Flash(){
		float aval = UnityEngine.Random.Range (0.2f, 0.5f);
		
		mat.SetColor ("_Color", new Color(startColor.r,startColor.g,startColor.b,aval));
		
		
	}
	
	public void SetAlphaBack(){
		mat.SetColor ("_Color", new Color(startColor.r,startColor.g,startColor.b,1f));
		flashnow = false;
		flashTimer = 0;
		// Time scale is forced back to 1 here, whatever value it held during the flash.
		Time.timeScale = 1f;
		pm.resetAfterHit();
	}

	

	
}
