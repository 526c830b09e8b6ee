// Stand-in for the Unity engine: only the members the scripts call. Messages reach a component's
// methods by name, private ones too, as Unity's do.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour { public GameObject gameObject; }

	public class GameObject
	{
		static List<GameObject> all = new List<GameObject>();
		List<MonoBehaviour> components = new List<MonoBehaviour>();
		public string name;
		public GameObject(string name) { this.name = name; all.Add(this); }
		public static GameObject Find(string name) { return all.Find(o => o.name == name); }

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			Call(component, "Awake", null);
			Call(component, "OnEnable", null);
			return component;
		}

		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour component in components) Call(component, methodName, value);
		}

		public void BroadcastMessage(string methodName) { SendMessage(methodName); }

		static void Call(MonoBehaviour component, string methodName, object value) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class GUIText { public string text; }

	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
	}

	public struct Ray { }
	public struct RaycastHit { }
}
