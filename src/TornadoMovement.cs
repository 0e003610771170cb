/*
 * Animates a quad by stepping through seven textures, each held for its own lifeTime entry, and
 * moves the object named "Tornado" left at a speed built from the player's and power-up
 * controller's speeds.
 */
using UnityEngine;
using System.Collections.Generic;

public class TornadoMovement : MonoBehaviour {
	

	public List<Texture2D> tornado = new List<Texture2D>();
	public List<float> lifeTime = new List<float>();
	Player_Motion pm;
	private PowerUpControl puc;
	// Use this for initialization
	void Start () {
		
		pm = FindObjectOfType(typeof(Player_Motion)) as Player_Motion;
		puc = FindObjectOfType(typeof(PowerUpControl)) as PowerUpControl;
		
	}

	


	float timer;
	int frame;
	void Update () 
	{
		///tornado movement
		if(gameObject.name=="Tornado"){		
		// Speed is 2.5 plus pm.Speed, puc.turboSpeed and pm.multiplier, scaled by deltaTime.
		transform.position -=  Vector3.right * (2.5f+pm.Speed+puc.turboSpeed+pm.multiplier) * Time.deltaTime;
		}

		
		///multiple sprite animation
		if(timer<= lifeTime[frame]){
			timer += Time.deltaTime;
		}
		
		else if(timer > lifeTime[frame])
		{
			// At frame 6 this shows texture (6 + 1) % 7 = 0, then frame becomes 7 and is reset to
			// 0 below, so both lists need at least seven entries.
			renderer.material.mainTexture = tornado[(frame + 1) % 7];
			timer = 0;
			frame++;
		}
		
		if(frame == 7){
			frame = 0;
		}

	}

}
