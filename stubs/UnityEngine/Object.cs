// Stand-in for the Unity engine (objects): Object, GameObject, Component, Behaviour, MonoBehaviour, Transform, attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";
		public virtual string name { get => objectName; set => objectName = value; }

		// Destroyed objects count as null, as in the engine.
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) { bool ea = a, eb = b; return ea && eb ? ReferenceEquals(a, b) : ea == eb; }
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object u ? this == u : o == null && !this;
		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		/// <summary>
		/// The type name is shown without its namespace here, as "Cube (GameObject)", where the
		/// engine writes "Cube (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() => name + " (" + GetType().Name + ")";

		public static void Destroy(Object obj) => Scene.DestroyLater(obj, 0f);
		public static void Destroy(Object obj, float t) => Scene.DestroyLater(obj, t);
		public static void DestroyObject(Object obj) => Scene.DestroyLater(obj, 0f);
		public static Object FindObjectOfType(Type type) => Scene.FindOfType(type);
		public static Object Instantiate(Object original) => Scene.Instantiate(original, null, Quaternion.identity);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Scene.Instantiate(original, position, rotation);
		internal Object ShallowCopy() => (Object)MemberwiseClone();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool asset;	// a root registered as a Resources asset (prefab): not in the scene
		bool active = true;
		public string tag { get; set; } = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Scene.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public bool activeSelf => active;
		public bool activeInHierarchy => !destroyed && active && (transform.parent == null ? !asset : transform.parent.gameObject.activeInHierarchy);
		internal bool activeTree => active && (transform.parent == null || transform.parent.gameObject.activeTree);
		public void SetActive(bool value) { if (active == value) return; active = value; Scene.Refresh(this); }

		public Camera camera => GetComponent<Camera>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(string className) => AddComponent(Scene.FindType(className));
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			Scene.Refresh(this);
			return c;
		}
		internal void Attach(Component c) { c.go = this; components.Add(c); }

		internal Component GetComponent(Type t) => components.FirstOrDefault(c => t.IsInstanceOfType(c) && !c.destroyed);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		// Like the engine: only objects active in the tree are searched (self included).
		public T GetComponentInChildren<T>() where T : Component => FindInChildren<T>().FirstOrDefault();
		internal IEnumerable<T> FindInChildren<T>() where T : Component
		{
			if (!activeTree) yield break;
			foreach (var c in components) if (c is T t && !c.destroyed) yield return t;
			foreach (var child in transform.children.ToArray())
				foreach (var t in child.gameObject.FindInChildren<T>()) yield return t;
		}

		public static GameObject Find(string name) => Scene.Find(name);
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public override string name { get => go.name; set => go.name = value; }
		public string tag { get => go.tag; set => go.tag = value; }
		public Camera camera => GetComponent<Camera>();
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public T GetComponent<T>() where T : Component => go.GetComponent<T>();
		public T[] GetComponentsInChildren<T>() where T : Component => go.FindInChildren<T>().ToArray();
	}

	public class Behaviour : Component
	{
		internal bool en = true;
		public bool enabled { get => en; set { en = value; Scene.Refresh(go); } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, onEnabled, started;
		public void Invoke(string methodName, float time) => Scene.AddInvoke(this, methodName, time, 0f);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Scene.AddInvoke(this, methodName, time, repeatRate);
		public Coroutine StartCoroutine(IEnumerator routine) => Scene.StartCoroutine(this, routine);
	}

	public sealed class Coroutine { internal Coroutine() { } }

	// World position = parent's world position + parent's world scale * local position; parents' rotations are not
	// applied to positions (the game's hierarchies are not rotated). Translate and forward do use the object's own angles.
	public class Transform : Component
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get; set; }

		internal Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);
		public Vector3 position
		{
			get => parentT == null ? localPosition : parentT.position + Vector3.Scale(parentT.lossyScale, localPosition);
			set => localPosition = parentT == null ? value : Div(value - parentT.position, parentT.lossyScale);
		}
		public Vector3 eulerAngles
		{
			// Angles are summed and kept as set, never wrapped: a parent at y 350 with a local y
			// of 20 reads 370 here, where the engine, reading back from a rotation, gives 10.
			get => parentT == null ? localEulerAngles : parentT.eulerAngles + localEulerAngles;
			set => localEulerAngles = parentT == null ? value : value - parentT.eulerAngles;
		}
		public Vector3 forward => Rotate(eulerAngles, Vector3.forward);
		public Transform root => parentT == null ? this : parentT.root;

		// Like the engine, re-parenting keeps the world position, scale and angles.
		public Transform parent
		{
			get => parentT;
			set
			{
				Vector3 p = position, s = lossyScale, e = eulerAngles;
				parentT?.children.Remove(this);
				parentT = value;
				value?.children.Add(this);
				position = p; eulerAngles = e;
				localScale = value == null ? s : Div(s, value.lossyScale);
				Scene.Refresh(go);
			}
		}
		internal void SetParentRaw(Transform p) { parentT = p; p?.children.Add(this); }
		internal void Detach() { parentT?.children.Remove(this); parentT = null; }

		// A direct child by name, or a "a/b" path of children (inactive ones included).
		public Transform FindChild(string name)
		{
			Transform t = this;
			foreach (var part in name.Split('/'))
				if ((t = t.children.FirstOrDefault(c => c.name == part)) == null) return null;
			return t;
		}

		public void Translate(Vector3 translation) => position += Rotate(eulerAngles, translation);

		public void LookAt(Transform target)
		{
			var d = target.position - position;
			if (d.magnitude < 1e-6f) return;
			// Yaw comes out between -180 and 180 degrees here, so a target straight along -x gives
			// y -90, where the engine reports 270.
			double yaw = Math.Atan2(d.x, d.z), pitch = -Math.Asin(d.y / d.magnitude);
			eulerAngles = new Vector3((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0);
		}

		static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);

		// Engine order for Euler angles: Z, then X, then Y.
		internal static Vector3 Rotate(Vector3 euler, Vector3 v)
		{
			double r = Math.PI / 180, cz = Math.Cos(euler.z * r), sz = Math.Sin(euler.z * r), cx = Math.Cos(euler.x * r), sx = Math.Sin(euler.x * r), cy = Math.Cos(euler.y * r), sy = Math.Sin(euler.y * r);
			double x = v.x * cz - v.y * sz, y = v.x * sz + v.y * cz, z = v.z;
			double y2 = y * cx - z * sx, z2 = y * sx + z * cx;
			return new Vector3((float)(x * cy + z2 * sy), (float)y2, (float)(-x * sy + z2 * cy));
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute { internal Type type; public RequireComponent(Type requiredComponent) { type = requiredComponent; } }
}
