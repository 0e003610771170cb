// Stands in for the Chartboost ads plug-in (Chartboost.CBBinding): logs what it is asked.
using UnityEngine;

namespace Chartboost
{
	public static class CBBinding
	{
		public static void init(string appId, string appSignature) { Debug.Log("Chartboost init " + appId); }
		public static void showInterstitial(string location) { Debug.Log("Chartboost showInterstitial " + location); }
	}
}
