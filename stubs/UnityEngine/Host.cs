// Stand-in for the Unity engine (the host's side): what a test or the start uses to drive the engine:
// reset, step frames, set input, press OnGUI buttons, register Resources assets, read the log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		public static readonly List<string> Logs = new List<string>();
		public static readonly List<string> GuiLabels = new List<string>();		// GUI.Label texts of the last OnGUI pass
		public static readonly List<Exception> Exceptions = new List<Exception>();	// errors thrown by scripts' messages (logged, as the engine does)

		// Clears the scene, time, input, invokes, coroutines, resources, GUI presses and the in-memory PlayerPrefs
		// (the next use reloads from PLAYERPREFS_FILE).
		public static void Reset()
		{
			Scene.Clear();
			Resources.assets.Clear();
			Time.now = 0; Time.deltaTime = 0; Time.frameCount = 0; Time.timeScale = 1f;
			Array.Clear(Input.held); Array.Clear(Input.wasHeld); Input.pressed.Clear(); Input.down.Clear();
			GUI.presses.Clear(); GuiLabels.Clear(); Logs.Clear(); Exceptions.Clear();
			Screen.width = 1280; Screen.height = 720;
			Application.targetFrameRate = -1;
			PlayerPrefs.Forget();
		}

		// One frame: Start of new scripts, FixedUpdate, triggers, Update, coroutines, Invokes, LateUpdate, OnGUI, end-of-frame destroys.
		public static void Step(float dt = 0.02f)
		{
			Input.down.Clear(); Input.down.UnionWith(Input.pressed); Input.pressed.Clear();
			Scene.Step(dt);
			Array.Copy(Input.held, Input.wasHeld, Input.held.Length);
		}

		public static void Run(float seconds, float dt = 0.02f)
		{
			for (int i = (int)Math.Round(seconds / dt); i > 0; i--) Step(dt);
		}

		public static void SetMouseButton(int button, bool held) => Input.held[button] = held;
		public static void PressKey(KeyCode key) => PressKey(key.ToString());
		public static void PressKey(string name) => Input.pressed.Add(name.ToLowerInvariant());
		public static void PressGuiButton(string label) => GUI.presses.Add(label);
		public static List<GameObject> Objects() => Scene.objects.Where(g => g.activeInHierarchy).ToList();	// the live scene, for a host that shows it
		public static void SendApplicationPause(bool paused) => Scene.Broadcast("OnApplicationPause", paused);

		// Resources.Load(path) returns the asset. A GameObject becomes a prefab: out of the scene, its scripts do not run.
		public static void RegisterResource(string path, Object asset)
		{
			Resources.assets[path] = asset;
			if (asset is GameObject g) { g.transform.Detach(); g.asset = true; Scene.Refresh(g); }
		}
	}
}
