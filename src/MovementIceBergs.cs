/*
 * Drops icicle spikes from an iceberg. Start caches four child spikes and the player, and starts
 * an Invoke chain that rerolls rNum every varIce seconds. Each frame, while spikes 1 and 3 are
 * both more than factor units right of the player, rNum 0 flags spike 1 to fall and 1 flags spike
 * 3. The flags are never cleared, so a flagged spike keeps falling at 1.1 units per second, and
 * both can fall if rNum changes.
 */
using UnityEngine;

public class MovementIceBergs : MonoBehaviour {

	private GameObject _player;
	private int rNum;
	private bool fallOne;
	private bool fallTwo;
	private GameObject[] spikes = new GameObject[4];
	private float varIce = 1;
	private float factor = 1.05f;

	void Start () {
		spikes[0] = gameObject.transform.FindChild ("Snow_spike").gameObject;
		spikes[1] = gameObject.transform.FindChild ("Snow_spike1").gameObject;
		spikes[2] = gameObject.transform.FindChild ("Snow_spike2").gameObject;
		spikes[3] = gameObject.transform.FindChild ("Snow_spike3").gameObject;

		_player = GameObject.Find ("Player");

		Invoke ("IceBergFall", varIce);

	}
	
	// Update is called once per frame
	void Update () {

		if (spikes [1] != null && spikes [3] != null && _player != null) {
			if(spikes [1].transform.position.x > _player.transform.position.x + factor)
			{
				if(spikes [3].transform.position.x > _player.transform.position.x + factor)
				{
					if(rNum == 0)
					{
						fallOne = true;
					}else
					{
						fallTwo = true;
					}
				}
			}
		}

		// The null checks stop movement once a spike object has been destroyed.
		if (fallOne && spikes [1] != null) {

			spikes [1].transform.position += Vector3.down*1.1f*Time.deltaTime;
		}
		if (fallTwo && spikes [3] != null) {
			spikes [3].transform.position += Vector3.down*1.1f*Time.deltaTime;
		}

	}
	int IceBergFall()
	{
		rNum = Random.Range(0 , 2);
		
		if (Player_Motion.speedInc == true) {
			
			varIce = varIce - 0.05f;
			// factor goes 1.05, 0.3, then -0.45, so after two speed steps a spike can trigger
			// while slightly left of the player; varIce resets to 1 once it drops below 0.6.
			factor = factor - 0.75f;
			if(varIce < 0.6)
			{
				varIce = 1f;
			}
			Player_Motion.speedInc = false;			
		}
		Invoke ("IceBergFall", varIce);
		return rNum;
	}
	

}
