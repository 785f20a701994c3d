// Stand-in for the Unity engine: only what the game's scripts call, plus the frame loop the engine runs (Engine.Frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Object
	{
		internal static List<Component> s_All = new List<Component>();
		/// <summary>
		/// Finds components on inactive objects too and returns the last one added, unlike Unity,
		/// which by default skips inactive objects.
		/// </summary>
		public static Object FindObjectOfType(Type type) { return s_All.FindLast(type.IsInstanceOfType); }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		/// <summary>
		/// Removes the components at once and calls OnDestroy immediately, unlike Unity, which
		/// defers destruction to the end of the frame.
		/// </summary>
		public static void Destroy(GameObject target) { foreach (Component c in s_All.FindAll(a => a.gameObject == target)) { s_All.Remove(c); Engine.Call(c, "OnDestroy"); } }
	}

	public class Component : Object { public GameObject gameObject; }

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) { Engine.Resume(routine); }
	}

	public class GameObject : Object
	{
		bool m_Active = true;
		public Transform transform = new Transform();
		public bool activeSelf { get { return m_Active; } }
		public bool activeInHierarchy { get { return m_Active; } }
		public void SetActive(bool value) { m_Active = value; }
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			Engine.Add(component);
			return component;
		}
	}

	public static class Engine
	{
		static float s_Time;
		static List<Component> s_New = new List<Component>();
		static List<(float due, IEnumerator routine)> s_Waiting = new List<(float, IEnumerator)>();

		internal static void Add(Component component) { Object.s_All.Add(component); s_New.Add(component); Call(component, "Awake"); }

		internal static void Call(object target, string name)
		{
			MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(target, null);
		}

		internal static void Resume(IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			s_Waiting.Add((s_Time + (wait != null ? wait.seconds : 0f), routine));
		}

		public static void Frame(float deltaTime)
		{
			s_Time += deltaTime;
			var due = s_Waiting.FindAll(w => w.due <= s_Time);
			s_Waiting.RemoveAll(due.Contains);
			var started = new List<Component>(s_New);
			s_New.Clear();
			foreach (Component component in started) Call(component, "Start");
			// Calls Update on every component, even those on inactive objects, which Unity would
			// skip.
			foreach (Component component in Object.s_All.ToArray()) Call(component, "Update");
			foreach (var w in due) Resume(w.routine);
		}
	}

	public class Transform { public Vector3 position; }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static float SqrMagnitude(Vector3 v) { return v.x * v.x + v.y * v.y + v.z * v.z; }
	}

	public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

	public static class Gizmos
	{
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> s_Ints = new Dictionary<string, int>();
		/// <summary>
		/// Values stay in memory for this process only, unlike Unity, which saves prefs to disk.
		/// </summary>
		public static void SetInt(string key, int value) { s_Ints[key] = value; }
		public static int GetInt(string key, int defaultValue) { return s_Ints.TryGetValue(key, out int value) ? value : defaultValue; }
	}

	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	/// <summary>
	/// Always reports a reachable network, unlike Unity, which reports the device's actual state.
	/// </summary>
	public static class Application { public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; }

	public class WWW
	{
		Task<string> m_Download;
		public WWW(string url) { m_Download = new HttpClient().GetStringAsync(url); }
		public bool isDone { get { return m_Download.IsCompleted; } }
		public string error { get { return m_Download.IsCompletedSuccessfully ? null : m_Download.IsFaulted ? m_Download.Exception.InnerException.Message : "cancelled"; } }
		public string text { get { return m_Download.IsCompletedSuccessfully ? m_Download.Result : ""; } }
	}

	// No asset ships here, so Load finds none, as Unity does for a missing path.
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object { return null; }
		public static void UnloadUnusedAssets() { }
	}

	public class Texture : Object { }
	public class Material : Object { public Texture mainTexture; }
	public class HideInInspector : Attribute { }
	public class ExecuteInEditMode : Attribute { }
}
