// Stands in for the Facebook SDK (FB, FBResult, FacebookDelegate): a local sign-in service. The setting
// FB_USER=id:Name names the user who signs in (unset or empty: the login is cancelled); FB_FRIENDS=id1,id2
// names the friends the invite dialog returns (unset or empty: the dialog is cancelled).
using System;
using System.Text.Json;
using UnityEngine;

namespace Facebook { internal class Marker { } }

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
	public FBResult(string text, string error = null) { Text = text; Error = error; }
	public string Text { get; private set; }
	public string Error { get; private set; }
	public override string ToString() { return "FBResult " + Text + (Error != null ? " error: " + Error : ""); }
}

public static class FB
{
	public static bool IsLoggedIn { get; private set; }
	public static string UserId { get; private set; }
	public static string AccessToken { get; private set; }

	public static void Login(string scope = "", FacebookDelegate callback = null)
	{
		string user = Environment.GetEnvironmentVariable("FB_USER");
		Debug.Log("FB.Login scope=" + scope + " user=" + user);
		string text;
		if (string.IsNullOrEmpty(user))
		{
			IsLoggedIn = false; UserId = ""; AccessToken = "";
			text = "{\"is_logged_in\":false,\"cancelled\":true}";
		}
		else
		{
			int colon = user.IndexOf(':');
			IsLoggedIn = true;
			UserId = colon < 0 ? user : user.Substring(0, colon);
			AccessToken = Guid.NewGuid().ToString("N");
			text = JsonSerializer.Serialize(new { is_logged_in = true, user_id = UserId, name = colon < 0 ? "" : user.Substring(colon + 1), access_token = AccessToken, granted_scopes = scope });
		}
		if (callback != null) callback(new FBResult(text));
	}

	public static void AppRequest(string message, string[] to = null, string filters = "", string[] excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null)
	{
		string[] friends = (Environment.GetEnvironmentVariable("FB_FRIENDS") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		Debug.Log("FB.AppRequest \"" + message + "\" to " + string.Join(",", friends));
		string text = friends.Length == 0 ? "{\"cancelled\":true}" : JsonSerializer.Serialize(new { request = Guid.NewGuid().ToString("N").Substring(0, 15), to = friends });
		if (callback != null) callback(new FBResult(text));
	}
}
