// Stand-in for the Unity engine (PlayerPrefs): kept in a JSON file named by PLAYERPREFS_FILE (default
// playerprefs.json in the current directory), loaded on first use and saved on every Set, so values last between runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}
		static Store store;
		static string file;

		static Store Data
		{
			get
			{
				if (store != null) return store;
				file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
				if (string.IsNullOrEmpty(file)) file = "playerprefs.json";
				return store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
			}
		}
		internal static void Forget() { store = null; file = null; }

		static void Set<T>(Dictionary<string, T> map, string key, T value)
		{
			var d = Data;
			d.ints.Remove(key); d.floats.Remove(key); d.strings.Remove(key);
			map[key] = value;
			File.WriteAllText(file, JsonSerializer.Serialize(d, new JsonSerializerOptions { WriteIndented = true }));
		}

		public static int GetInt(string key) => Data.ints.TryGetValue(key, out var v) ? v : 0;
		public static float GetFloat(string key) => Data.floats.TryGetValue(key, out var v) ? v : 0f;
		public static string GetString(string key) => Data.strings.TryGetValue(key, out var v) ? v : "";
		public static bool HasKey(string key) => Data.ints.ContainsKey(key) || Data.floats.ContainsKey(key) || Data.strings.ContainsKey(key);
		public static void SetInt(string key, int value) => Set(Data.ints, key, value);
		public static void SetFloat(string key, float value) => Set(Data.floats, key, value);
		public static void SetString(string key, string value) => Set(Data.strings, key, value);
	}
}
