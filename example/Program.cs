// The start. The game's scripts are loaded by an engine that is not here; this does the engine's part and no more:
// it builds the objects the home screen's scripts look up (HomeScreenUI with StoreInitiate, which seeds a new device's
// first-run defaults, HomeScreenUI/Camera/HomePanel with homeScreenScript, API with ConnectivityTest), runs frames, and
// turns each line typed on standard input into one thing a user does.
// No scene or prefab is written: what the home screen opens comes from Resources as a blank placeholder.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	const string Help = "help: tap | hold <seconds> | key <name> | press <object path> <handler> | wait <seconds> | quit";

	static void Main()
	{
		Host.Reset();
		var ui = new GameObject("HomeScreenUI");
		ui.AddComponent<StoreInitiate>();
		var cam = Child(ui, "Camera");
		cam.AddComponent<Camera>();
		Child(cam, "HomePanel").AddComponent<homeScreenScript>();
		new GameObject("API").AddComponent<ConnectivityTest>();
		Host.Step();
		Console.WriteLine(Help);
		Show();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			Console.WriteLine("> " + line);
			switch (w[0])
			{
				case "tap": Host.SetMouseButton(0, true); Host.Step(); Host.SetMouseButton(0, false); Host.Step(); break;
				case "hold": Host.SetMouseButton(0, true); Host.Run(Seconds(w)); Host.SetMouseButton(0, false); Host.Step(); break;
				case "key" when w.Length > 1: Host.PressKey(w[1]); Host.Step(); break;
				case "press" when w.Length > 2: Press(string.Join(" ", w.Skip(1).Take(w.Length - 2)), w[^1]); Host.Step(); break;
				case "wait": Host.Run(Seconds(w)); break;
				case "quit": return;
				default: Console.WriteLine("unknown command; " + Help); continue;
			}
			Show();
		}
	}

	static GameObject Child(GameObject parent, string name)
	{
		var g = new GameObject(name);
		g.transform.parent = parent.transform;
		return g;
	}

	static float Seconds(string[] w) => w.Length > 1 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var s) ? s : 1f;

	// As NGUI does on a click: the named public no-argument method on the object's scripts.
	static void Press(string path, string handler)
	{
		var go = GameObject.Find(path);
		if (go == null) { Console.WriteLine("no object " + path + " on the screen"); return; }
		var scripts = go.transform.GetComponentsInChildren<MonoBehaviour>().Where(b => b.gameObject == go)
			.Select(b => (b, m: b.GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes))).Where(x => x.m != null).ToList();
		if (scripts.Count == 0) { Console.WriteLine("no script on " + path + " has a handler " + handler); return; }
		foreach (var (b, m) in scripts)
		{
			try { m.Invoke(b, null); }
			catch (TargetInvocationException e) { Debug.Log("Exception: " + e.InnerException); }
		}
	}

	static string Path(GameObject g) => g.transform.parent == null ? g.name : Path(g.transform.parent.gameObject) + "/" + g.name;
	static bool UnderCamera(Transform t) => t != null && (t.GetComponent<Camera>() != null || UnderCamera(t.parent));

	// What the screen shows: the active scene roots and the active objects under a camera, with their label texts.
	static void Show()
	{
		Console.WriteLine("screen:");
		foreach (var g in Host.Objects().Where(g => g.transform.parent == null || UnderCamera(g.transform)).OrderBy(Path, StringComparer.Ordinal))
		{
			var label = g.GetComponent<UILabel>();
			Console.WriteLine("  " + Path(g) + (label != null ? "  \"" + label.text + "\"" : ""));
		}
	}
}
