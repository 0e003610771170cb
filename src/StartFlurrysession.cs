/*
 * Opens an analytics session at Start, then ends it when the app pauses and opens a new one on
 * resume.
 */
using UnityEngine;

public class StartFlurrysession : MonoBehaviour {

    public string flurryIOS = "YOUR_FLURRY_IOS_API_KEY";
    public string flurryANDROID = "YOUR_FLURRY_ANDROID_API_KEY";


	// Use this for initialization
	void Start () {
        FlurryAgent.Instance.onStartSession(flurryANDROID);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnApplicationPause(bool pauseStatus)
    {
        // Both paths pass the Android key; the iOS key field is not read here.
        if (pauseStatus)
            FlurryAgent.Instance.onEndSession();
        else
            FlurryAgent.Instance.onStartSession(flurryANDROID);
    }
}
