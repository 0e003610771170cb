// Stand-in for the Unity engine (runtime services): Time, Input, Screen, Application, Debug, Resources, GUI.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;	// scaled seconds since Host.Reset
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode { Escape = 27 }

	// Set by the host: mouse buttons stay held until changed; a pressed key is down for one frame.
	public static class Input
	{
		internal static readonly bool[] held = new bool[3], wasHeld = new bool[3];
		internal static readonly HashSet<string> pressed = new HashSet<string>(), down = new HashSet<string>();
		public static bool GetMouseButton(int button) => held[button];
		public static bool GetMouseButtonDown(int button) => held[button] && !wasHeld[button];
		public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString().ToLowerInvariant());
		public static bool GetKeyDown(string name) => down.Contains(name.ToLowerInvariant());
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; } = -1;

		// Loads a level: every scene object is destroyed at the end of the frame (the scenes themselves are absent).
		public static void LoadLevel(string name)
		{
			Debug.Log("LoadLevel: " + name);
			foreach (var g in Scene.objects.ToArray())
				if (g.transform.parent == null && !g.asset) Object.Destroy(g);
		}

		public static void CaptureScreenshot(string filename, int superSize) => File.WriteAllBytes(filename, BlankPng);

		// A 1x1 transparent PNG: what a blank frame or missing picture looks like here.
		internal static readonly byte[] BlankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			var s = message?.ToString() ?? "Null";
			Console.WriteLine(s);
			Host.Logs.Add(s);
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		// The registered asset, else a blank placeholder named after the path's last part: a blank Texture2D for a path with a
		// folder (the game's art), an empty GameObject for a root path (a prefab; an asset, not in the scene).
		public static Object Load(string path)
		{
			if (assets.TryGetValue(path, out var a)) return a;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			return assets[path] = path.Contains('/') ? new Texture2D { name = name } : new GameObject(name) { asset = true };
		}

		public static T Load<T>(string path) where T : Object
		{
			if (assets.TryGetValue(path, out var a) && a is T t) return t;
			if (typeof(T) == typeof(GameObject) || typeof(T) == typeof(Object)) return (T)Load(path);
			return (T)Activator.CreateInstance(typeof(T), true);
		}
	}

	public class GUIStyle { }

	// Buttons return true on the OnGUI pass after Host.PressGuiButton(label); labels are recorded in Host.GuiLabels.
	public class GUI
	{
		internal static readonly List<string> presses = new List<string>();
		internal static bool Press(string text) => presses.Remove(text);
		public static bool Button(Rect position, string text) => Press(text);
		public static void Label(Rect position, string text) => Host.GuiLabels.Add(text);
	}

	public class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static bool Button(string text) => GUI.Press(text);
	}
}
