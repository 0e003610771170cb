/*
 * Moves the seagull left each frame at a base speed plus the player's speed, turbo and multiplier.
 * It also flips its material between the first two textures every 0.1 s.
 */
using UnityEngine;

public class Seagull_Anim : MonoBehaviour {

	public Texture2D[] _seagull;
	int toggle = 0;

	public Material mat;
	
	Player_Motion pm; PowerUpControl puc;
	
	// Use this for initialization
	void Start () {
		pm = FindObjectOfType (typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType (typeof(PowerUpControl)) as PowerUpControl;
		
		InvokeRepeating ("SeagullAnim",0,0.1f);		

	}


	void Update() {
		transform.position -= Vector3.right * (4.15f + pm.Speed + puc.turboSpeed + pm.multiplier) * Time.deltaTime;
	}

	void SeagullAnim() {
		mat.mainTexture = _seagull [toggle];
		toggle++;
		if(toggle > 1) { toggle = 0; }
	
	}

}
