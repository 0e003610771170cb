// Stand-in for the Unity engine (the Android bridge and an imported-only namespace): AndroidJavaClass/AndroidJavaObject
// log the calls they are asked to make; UnityEngine.SocialPlatforms is imported but nothing in it is used.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		internal readonly string className;
		internal AndroidJavaObject(string className) { this.className = className; }
		public void CallStatic(string methodName, params object[] args) => Debug.Log("AndroidJavaClass " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

// A namespace without types does not reach other assemblies, so it holds one internal marker type.
namespace UnityEngine.SocialPlatforms { internal static class Imported { } }
