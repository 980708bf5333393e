// Stand-in for the Unity engine: only what the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject { get; set; }
		public string name => gameObject.name;
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component { }

	public class GameObject
	{
		public static List<GameObject> all = new();
		public string name;
		public bool activeSelf = true;
		List<Component> components = new();

		public GameObject(string name) { this.name = name; all.Add(this); }
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		public static GameObject Find(string name) => all.Find(o => o.activeSelf && o.name == name);

		/// <summary>
		/// Unity returns the added component and calls its Awake at once; this stub returns nothing
		/// and calls no Awake.
		/// </summary>
		public void AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
		}

		/// <summary>
		/// Unity logs an error when no component has the method; here nothing happens.
		/// </summary>
		public void SendMessage(string message, object value)
		{
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static KeyCode? down;
		public static bool GetKeyDown(KeyCode key) => down == key;
	}

	public static class Application
	{
		public static bool quit;
		public static string url, level;
		public static void Quit() { Console.WriteLine("quit"); quit = true; }
		public static void OpenURL(string address) => Console.WriteLine("open " + (url = address));
		public static void LoadLevel(string name) => Console.WriteLine("load level " + (level = name));
	}

	public static class Debug
	{
		public static string last;
		public static void Log(object message) => Console.WriteLine(last = message + "");
		public static void LogError(object message) => Console.WriteLine("error: " + message);
	}
}
