// Stand-in for the Unity engine (components and assets): Camera, colliders, Rigidbody, renderers, Mesh,
// Material, audio, textures. Plain state holders; the camera maps points orthographically.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// Orthographic: orthographicSize is half the view height in world units, the camera sits at its transform position.
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		public static Camera main
		{
			get
			{
				var cams = Scene.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Camera>()).Where(c => c.enabled && !c.destroyed).ToList();
				return cams.FirstOrDefault(c => c.tag == "MainCamera") ?? cams.FirstOrDefault();
			}
		}
		float HalfW => orthographicSize * Screen.width / Screen.height;
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3((p.x - c.x) / (2 * HalfW) + 0.5f, (p.y - c.y) / (2 * orthographicSize) + 0.5f, p.z - c.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			var c = transform.position;
			return new Vector3(c.x + (v.x - 0.5f) * 2 * HalfW, c.y + (v.y - 0.5f) * 2 * orthographicSize, c.z + v.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p) { var v = WorldToViewportPoint(p); return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z); }
		public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z));
	}

	// Bounds are the collider's local box scaled by the object's world scale, placed at its world position.
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		internal virtual Bounds local => new Bounds(Vector3.zero, Vector3.one);
		public Bounds bounds
		{
			get
			{
				var l = local; var s = transform.lossyScale;
				var size = Vector3.Scale(l.size, s);
				return new Bounds(transform.position + Vector3.Scale(l.center, s), new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)));
			}
		}
	}
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		internal override Bounds local => new Bounds(center, size);
	}
	public class CapsuleCollider : Collider { }
	public class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }
		internal override Bounds local
		{
			get
			{
				var v = sharedMesh?.vertices;
				if (v == null || v.Length == 0) return base.local;
				var min = new Vector3(v.Min(p => p.x), v.Min(p => p.y), v.Min(p => p.z));
				var max = new Vector3(v.Max(p => p.x), v.Max(p => p.y), v.Max(p => p.z));
				return new Bounds((min + max) * 0.5f, max - min);
			}
		}
	}

	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
	// No gravity: a force changes the velocity (mass 1, applied over one fixed step), the velocity moves the object each frame.
	public class Rigidbody : Component
	{
		internal Vector3 velocity;
		public RigidbodyInterpolation interpolation { get; set; }
		public void AddForce(Vector3 force) => velocity += force * 0.02f;
	}
	public class FixedJoint : Component { }

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class TextAsset : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		internal Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Texture mainTexture { get; set; }
		public Color GetColor(string propertyName) => colors.TryGetValue(propertyName, out var c) ? c : Color.white;
		public void SetColor(string propertyName, Color color) => colors[propertyName] = color;
	}

	public class Mesh : Object
	{
		Vector3[] verts = new Vector3[0];
		Vector2[] uvs = new Vector2[0];
		// Like the engine, the arrays are handed out and taken in as copies.
		public Vector3[] vertices { get => (Vector3[])verts.Clone(); set => verts = (Vector3[])value.Clone(); }
		public Vector2[] uv { get => (Vector2[])uvs.Clone(); set => uvs = (Vector2[])value.Clone(); }
	}
	public class MeshFilter : Component { public Mesh sharedMesh { get; set; } }

	public class Renderer : Component
	{
		Material mat;
		public Material material { get => mat ??= new Material { name = name }; set => mat = value; }
	}
	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		public void BakeMesh(Mesh mesh) { if (sharedMesh != null) { mesh.vertices = sharedMesh.vertices; mesh.uv = sharedMesh.uv; } }
	}

	public class AudioSource : Behaviour
	{
		internal bool playing;
		public float pitch { get; set; } = 1f;
		public float volume { get; set; } = 1f;
		public void Play() => playing = true;
	}

	public class GUIText : Behaviour { }
}
