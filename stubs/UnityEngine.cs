// Stand-in for Unity. Messages reach methods by name, private ones too, as Unity's do.
// Screen and world share one plane: a ray hits the object within half a unit of its point.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour { public GameObject gameObject; }

	public class GameObject
	{
		internal static List<GameObject> all = new();
		List<MonoBehaviour> components = new();
		public Transform transform = new();
		public string name { get => transform.name; set => transform.name = value; }
		public GameObject(string name) { this.name = name; all.Add(this); }
		public static GameObject Find(string name) => all.Find(o => o.name == name);

		/// <summary>
		/// Never runs Start, which Unity calls before the first Update; Program and the tests send
		/// it themselves.
		/// </summary>
		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			Call(component, "Awake", null);
			Call(component, "OnEnable", null);
			return component;
		}

		/// <summary>
		/// Unity reports a missing receiver by default; this stays silent.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour component in components) Call(component, methodName, value);
		}

		/// <summary>
		/// Skips children, which Unity's broadcast also reaches.
		/// </summary>
		public void BroadcastMessage(string methodName) => SendMessage(methodName);

		static void Call(MonoBehaviour component, string methodName, object value) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class GUIText { public string text; }

	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new();
		public static void SetInt(string key, int value) => ints[key] = value;
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
	}

	public struct Vector3 { public float x, y; }
	public class Transform { public Vector3 position; public string name; }
	public struct Ray { public Vector3 origin; }
	public struct RaycastHit { public Transform transform; }

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseButtonDown;
		/// <summary>
		/// Ignores the button and stays true until reset, unlike Unity's result, which holds only
		/// for the frame of the press.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => mouseButtonDown;
	}

	public class Camera
	{
		public static Camera main = new();
		public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit { transform = GameObject.all.Find(o => Math.Pow(o.transform.position.x - ray.origin.x, 2) + Math.Pow(o.transform.position.y - ray.origin.y, 2) <= 0.25)?.transform };
			return hitInfo.transform != null;
		}
	}
}
