/*
 * Opens a Flurry analytics session in Start, logs an event every 300th frame and closes the
 * session on destroy.
 */
using UnityEngine;

public class main : MonoBehaviour {

	string FLURRY_API = "YOUR_FLURRY_API_KEY";
	
	void Start(){
		FlurryAgent.Instance.onStartSession(FLURRY_API);
	}

	void Update(){
		if(Time.frameCount % 300 == 0){
			FlurryAgent.Instance.logEvent("test update");
		}
	}
	
	void OnDestroy(){
		FlurryAgent.Instance.onEndSession();
	}
}
