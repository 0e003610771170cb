// Stands in for the GCM push plug-in (GCM): keeps the callbacks the game sets and answers Register, on a
// later frame, with a locally made registration id through the registered callback. Logs what it is asked.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GCM
{
	static Action<string> onError, onRegistered, onUnregistered;
	static Action<Dictionary<string, object>> onMessage;
	static Action<int> onDeleteMessages;

	public static void Initialize() { Debug.Log("GCM.Initialize"); }

	public static void Register(params string[] senderIds)
	{
		Debug.Log("GCM.Register " + string.Join(",", senderIds));
		string id = "local-gcm-" + Guid.NewGuid().ToString("N");
		PluginRunner.Get().Later(() => { if (onRegistered != null) onRegistered(id); });
	}

	public static void SetErrorCallback(Action<string> onError) { GCM.onError = onError; }
	public static void SetMessageCallback(Action<Dictionary<string, object>> onMessage) { GCM.onMessage = onMessage; }
	public static void SetRegisteredCallback(Action<string> onRegistered) { GCM.onRegistered = onRegistered; }
	public static void SetUnregisteredCallback(Action<string> onUnregistered) { GCM.onUnregistered = onUnregistered; }
	public static void SetDeleteMessagesCallback(Action<int> onDeleteMessages) { GCM.onDeleteMessages = onDeleteMessages; }
}
