// Stands in for the plug-ins' native side delivering results back to the game: a scene object whose Update
// raises the queued billing (GoogleIAB) and push (GCM) answers on a later frame than the call that caused them.
// It lives in the scene, so a reset scene drops its pending answers and billing's state (owned purchases,
// the pay-for-test flag); the next plug-in call makes a new one.
using System;
using System.Collections.Generic;
using UnityEngine;

internal class PluginRunner : MonoBehaviour
{
	static PluginRunner current;
	readonly List<KeyValuePair<int, Action>> queue = new List<KeyValuePair<int, Action>>();
	internal readonly List<GooglePurchase> owned = new List<GooglePurchase>();
	internal bool payNext;

	internal static PluginRunner Get()
	{
		if (current == null)	// gone with a reset or a loaded level
			current = new GameObject("PluginRunner").AddComponent<PluginRunner>();
		return current;
	}

	internal void Later(Action a) { queue.Add(new KeyValuePair<int, Action>(Time.frameCount, a)); }

	void Update()
	{
		List<KeyValuePair<int, Action>> due = queue.FindAll(e => e.Key < Time.frameCount);
		queue.RemoveAll(e => e.Key < Time.frameCount);
		// Each answer arrives as its own message, as from the native side: one that throws does not stop the rest.
		foreach (KeyValuePair<int, Action> e in due)
			try { e.Value(); } catch (Exception x) { Host.Exceptions.Add(x); Debug.Log("Exception: " + x); }
	}
}
