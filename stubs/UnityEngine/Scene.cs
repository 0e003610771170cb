// Stand-in for the Unity engine (the scene loop): lifecycle messages by reflection, Instantiate, Destroy,
// Invoke, coroutines and trigger detection from overlapping collider bounds. Driven by Host.Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Scene
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();	// every live GameObject, assets included
		static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
		static readonly List<Timer> invokes = new List<Timer>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		const double Eps = 1e-4;

		class Timer { public MonoBehaviour owner; public string method; public double due; public float repeat; }
		class Routine { public MonoBehaviour owner; public IEnumerator it; public int frame; }

		internal static void Clear()
		{
			foreach (var b in objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())	// the scene unloads: OnDisable, OnDestroy
			{
				if (b.onEnabled) Send(b, "OnDisable");
				if (b.awoken) Send(b, "OnDestroy");
			}
			foreach (var g in objects) { g.destroyed = true; g.components.ForEach(c => c.destroyed = true); }	// old references now compare == null
			objects.Clear(); destroys.Clear(); invokes.Clear(); routines.Clear(); touching.Clear();
		}

		// ---- messages ----
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var m)) return m;
			for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
			return methods[(type, name)] = m;
		}

		// Calls a message if the script has it (the argument may be left out by the script); errors are logged, as the engine does.
		internal static void Send(MonoBehaviour b, string name, params object[] args)
		{
			var m = Method(b.GetType(), name);
			if (m == null) return;
			try
			{
				var r = m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
				if (r is IEnumerator e) StartCoroutine(b, e);
			}
			catch (Exception e) { Error(e is TargetInvocationException t ? t.InnerException : e); }
		}
		/// <summary>
		/// Unity only logs a script's exception; this also records it in Host.Exceptions.
		/// </summary>
		static void Error(Exception e) { Host.Exceptions.Add(e); Debug.Log("Exception: " + e); }

		static bool Runs(MonoBehaviour b) => !b.destroyed && b.onEnabled && b.go.activeInHierarchy;

		// Brings the scripts of an object and its children up to date with its active state: Awake, OnEnable, OnDisable.
		internal static void Refresh(GameObject g)
		{
			foreach (var c in g.components.ToArray())
			{
				if (!(c is MonoBehaviour b) || b.destroyed) continue;
				if (!b.awoken && g.activeInHierarchy) { b.awoken = true; Send(b, "Awake"); }
				bool on = b.awoken && b.en && !b.destroyed && g.activeInHierarchy;
				if (on != b.onEnabled) { b.onEnabled = on; Send(b, on ? "OnEnable" : "OnDisable"); }
			}
			foreach (var t in g.transform.children.ToArray()) Refresh(t.gameObject);
		}

		static List<MonoBehaviour> Scripts() => objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		internal static void Broadcast(string name, params object[] args)
		{
			foreach (var b in Scripts()) if (Runs(b)) Send(b, name, args);
		}

		// ---- one frame ----
		internal static void Step(float dt)
		{
			Time.frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.now += Time.deltaTime;
			foreach (var b in Scripts()) if (Runs(b) && !b.started) { b.started = true; Send(b, "Start"); }
			var frame = Scripts().Where(b => b.started).ToList();
			void Each(string message) { foreach (var b in frame) if (Runs(b)) Send(b, message); }
			// FixedUpdate runs exactly once per Step, and bodies just move by velocity times
			// deltaTime. Unity runs FixedUpdate on its fixed timestep, zero or several times a
			// frame, with a full physics step.
			Each("FixedUpdate");
			foreach (var r in objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
				r.transform.position += r.velocity * Time.deltaTime;
			Triggers();
			Each("Update");
			Coroutines();
			Invokes();
			Each("LateUpdate");
			// OnGUI is called once a frame here; Unity calls it several times a frame, once per
			// GUI event.
			Host.GuiLabels.Clear();
			Each("OnGUI");
			foreach (var d in destroys.Where(d => d.due <= Time.now + Eps).ToList()) { destroys.Remove(d); DestroyNow(d.obj); }
		}

		// A trigger message goes to both objects when two enabled colliders' bounds start to overlap and one of them is a trigger or has a Rigidbody.
		static void Triggers()
		{
			var cols = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					Collider a = cols[i], b = cols[j];
					// Unlike Unity, a trigger fires even if neither collider has a Rigidbody.
					// Overlap is judged only by axis-aligned bounds, and only OnTriggerEnter is
					// sent, never Stay or Exit.
					if (a.go == b.go || !(a.isTrigger || b.isTrigger || a.rigidbody != null || b.rigidbody != null) || !a.bounds.Intersects(b.bounds)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					foreach (var s in a.go.components.OfType<MonoBehaviour>().ToList()) if (!a.go.destroyed) Send(s, "OnTriggerEnter", b);
					foreach (var s in b.go.components.OfType<MonoBehaviour>().ToList()) if (!b.go.destroyed) Send(s, "OnTriggerEnter", a);
				}
			touching = now;
		}

		// ---- Invoke ----
		internal static void AddInvoke(MonoBehaviour b, string method, float time, float repeat) =>
			invokes.Add(new Timer { owner = b, method = method, due = Time.now + time, repeat = repeat });

		static void Invokes()
		{
			foreach (var t in invokes.ToList())
			{
				if (!t.owner) { invokes.Remove(t); continue; }
				if (t.due > Time.now + Eps) continue;
				if (t.repeat > 0) t.due += t.repeat; else invokes.Remove(t);
				Send(t.owner, t.method);
			}
		}

		// ---- coroutines: null or a number waits a frame, a WWW waits until it is done; they stop when the object is destroyed or deactivated ----
		internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator it)
		{
			var r = new Routine { owner = b, it = it };
			if (Advance(r)) routines.Add(r);
			// The returned Coroutine is a new object that is not linked to the routine, whereas
			// Unity's handle identifies the running coroutine.
			return new Coroutine();
		}

		static bool Advance(Routine r)
		{
			try { if (!r.it.MoveNext()) return false; }
			catch (Exception e) { Error(e); return false; }
			r.frame = Time.frameCount;
			return true;
		}

		static void Coroutines()
		{
			foreach (var r in routines.ToList())
			{
				if (!r.owner || !r.owner.go.activeInHierarchy) { routines.Remove(r); continue; }
				// Any yielded value other than an unfinished WWW resumes next frame. Unity yield
				// instructions that wait longer, such as WaitForSeconds, therefore wait only one
				// frame here.
				if (r.frame == Time.frameCount || r.it.Current is WWW w && !w.isDone) continue;
				if (!Advance(r)) routines.Remove(r);
			}
		}

		// ---- Destroy ----
		internal static void DestroyLater(Object o, float t)
		{
			if (o is GameObject g && g.transform.root.gameObject.asset) Debug.Log("Destroying assets is not permitted to avoid data loss.");
			else if (o) destroys.Add((o, Time.now + t));
		}

		internal static void DestroyNow(Object o)
		{
			if (!o) return;
			if (o is GameObject g)
			{
				var tree = Tree(g).ToList();
				var scripts = tree.SelectMany(x => x.components.OfType<MonoBehaviour>()).ToList();
				foreach (var b in scripts) if (b.onEnabled) { b.onEnabled = false; Send(b, "OnDisable"); }
				foreach (var b in scripts) if (b.awoken) Send(b, "OnDestroy");
				g.transform.Detach();
				foreach (var x in tree) { x.destroyed = true; x.components.ForEach(c => c.destroyed = true); objects.Remove(x); }
			}
			else if (o is MonoBehaviour b)
			{
				if (b.onEnabled) { b.onEnabled = false; Send(b, "OnDisable"); }
				if (b.awoken) Send(b, "OnDestroy");
				b.destroyed = true; b.go.components.Remove(b);
			}
			else if (o is Component c && !(c is Transform)) { c.destroyed = true; c.go.components.Remove(c); }
			else if (!(o is Component)) o.destroyed = true;
		}

		static IEnumerable<GameObject> Tree(GameObject g) => new[] { g }.Concat(g.transform.children.ToList().SelectMany(t => Tree(t.gameObject)));

		// ---- Find ----
		// By name or "A/B/C" path (a leading "/" means A is a root); active scene objects only.
		internal static GameObject Find(string path)
		{
			var parts = path.TrimStart('/').Split('/');
			foreach (var g in objects.ToList())
			{
				if (g.name != parts[0] || !g.activeInHierarchy || path.StartsWith("/") && g.transform.parent != null) continue;
				var r = Match(g.transform, parts, 1);
				if (r != null) return r.gameObject;
			}
			return null;
		}
		static Transform Match(Transform t, string[] parts, int i)
		{
			if (i == parts.Length) return t;
			foreach (var c in t.children)
				if (c.name == parts[i] && c.gameObject.activeInHierarchy && Match(c, parts, i + 1) is Transform r) return r;
			return null;
		}

		internal static Object FindOfType(Type type) =>
			objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);

		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		internal static Type FindType(string name)
		{
			if (types.TryGetValue(name, out var t)) return t;
			t = new[] { typeof(Scene).Assembly }.Concat(AppDomain.CurrentDomain.GetAssemblies())
				.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
				.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
			return types[name] = t ?? throw new ArgumentException("No component class named " + name);
		}

		// ---- Instantiate ----
		internal static Object Instantiate(Object original, Vector3? position, Quaternion rotation)
		{
			if (!(original is GameObject) && !(original is Component))
			{
				var copy = original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				if (copy is Material m) m.colors = new Dictionary<string, Color>(m.colors);
				return copy;
			}
			var src = original as GameObject ?? ((Component)original).go;
			var map = new Dictionary<Object, Object>();
			var pairs = new List<(Component from, Component to)>();
			var root = CloneTree(src, null, map, pairs);
			foreach (var (from, to) in pairs) CopyFields(from, to, map);
			root.name = src.name + "(Clone)";
			root.transform.localPosition = position ?? src.transform.position;
			root.transform.localEulerAngles = position.HasValue ? rotation.eulerAngles : src.transform.eulerAngles;
			root.asset = false;
			Refresh(root);
			return map[original];
		}

		static GameObject CloneTree(GameObject s, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
		{
			var g = new GameObject(s.name) { tag = s.tag, asset = parent == null };	// kept out of the scene until fully built
			if (!s.activeSelf) g.SetActive(false);
			Transform st = s.transform, gt = g.transform;
			gt.SetParentRaw(parent);
			gt.localPosition = st.localPosition; gt.localScale = st.localScale; gt.localEulerAngles = st.localEulerAngles;
			map[s] = g; map[st] = gt;
			foreach (var c in s.components.Skip(1).Where(c => !c.destroyed))
			{
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				g.Attach(n);
				map[c] = n; pairs.Add((c, n));
			}
			foreach (var child in st.children) CloneTree(child.gameObject, gt, map, pairs);
			return g;
		}

		// Every field of the script (and of engine components) is copied; references into the cloned hierarchy,
		// also inside arrays and lists, point at the clone's counterparts.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			// All fields are copied, private and non-serialized ones included. Lists and arrays
			// are rebuilt with remapped elements, and other objects are shared. Unity copies only
			// serialized fields, deep-copies serializable classes and leaves the rest at their
			// initial values.
			for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(to, Remap(f.GetValue(from), map));
			if (from is Behaviour b) ((Behaviour)to).en = b.en;
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (v is Array a && a.Rank == 1)
			{
				var n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
				return n;
			}
			if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				var n = (IList)Activator.CreateInstance(v.GetType());
				foreach (var x in l) n.Add(Remap(x, map));
				return n;
			}
			return v;
		}
	}
}
