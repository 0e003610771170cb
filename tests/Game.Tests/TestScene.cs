using System;
using System.IO;
using UnityEngine;

// Base of the tests that run scripts: every test starts with a reset engine and its own empty PlayerPrefs file.
// Make builds scene objects from their paths; Prefab registers an object tree as a Resources asset.
public class TestScene : IDisposable
{
	protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");

	public TestScene()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
		Host.Reset();
	}

	public virtual void Dispose() => File.Delete(PrefsFile);

	// Finds or creates each object along "A/B/C" (A is a scene root) and adds the components to the last one.
	public static GameObject Make(string path, params Type[] components) => Make(null, path, components);

	// The same under a given object (e.g. a prefab).
	public static GameObject Make(GameObject parent, string path, params Type[] components)
	{
		foreach (var part in path.Split('/'))
		{
			var t = parent == null ? GameObject.Find("/" + part)?.transform : parent.transform.FindChild(part);
			if (t == null)
			{
				t = new GameObject(part).transform;
				if (parent != null) { t.parent = parent.transform; t.localPosition = Vector3.zero; t.localScale = Vector3.one; }
			}
			parent = t.gameObject;
		}
		foreach (var c in components) parent.AddComponent(c);
		return parent;
	}

	// A prefab root that Resources.Load(resourcePath) returns (named after the path's last part); its scripts do not run
	// until it is instantiated. Add children with Make(prefab, "Child/Path", ...).
	public static GameObject Prefab(string resourcePath, params Type[] components)
	{
		var root = new GameObject(resourcePath.Substring(resourcePath.LastIndexOf('/') + 1));
		Host.RegisterResource(resourcePath, root);
		foreach (var c in components) root.AddComponent(c);
		return root;
	}
}
