/*
 * Only logs trigger contacts: it logs the name of any collider other than StartBtn and CancelBtn,
 * and a message for the UpperCollider or LowerCollider tag. The string arrays and the empty Start
 * and Update add no behaviour.
 */
using UnityEngine;

public class MyChallengesScript : MonoBehaviour {

	private string[] playerPicture;
	private string[] playerName;
	private string[] playerScore;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The name log and the tag check run independently for each collider that enters.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.transform.name != "StartBtn" && col.transform.name != "CancelBtn") {
			Debug.Log ("in col:" + col.transform.name);
		}

		if (col.transform.tag == "UpperCollider") {
			Debug.Log ("upper man");
		}else if(col.transform.tag == "LowerCollider")
		{
			Debug.Log ("lower man");
		}
	}
}
