// Stands in for the Flurry analytics plug-in (FlurryAgent): logs what it is asked.
using UnityEngine;

public class FlurryAgent
{
	static readonly FlurryAgent instance = new FlurryAgent();
	public static FlurryAgent Instance { get { return instance; } }

	public void onStartSession(string apiKey) { Debug.Log("Flurry onStartSession " + apiKey); }
	public void onEndSession() { Debug.Log("Flurry onEndSession"); }
	public void logEvent(string eventName) { Debug.Log("Flurry logEvent " + eventName); }
}
