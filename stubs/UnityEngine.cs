// Stand-in for the Unity engine: only the members that are called.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component> ();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public void SetActive (bool value) => activeSelf = value;

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => (T) components.Find (component => component is T);

		public void SendMessage (string methodName)
		{
			foreach (Component component in components)
				component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (component, null);
		}
	}

	public class Transform : Component
	{
		List<Transform> children = new List<Transform> ();
		public Vector3 eulerAngles;

		public Transform GetChild (int index) => children [index];
		/// <summary>
		/// Only adds to the new parent's list, unlike Unity, which also removes the child from any
		/// old parent.
		/// </summary>
		public void SetParent (Transform parent) => parent.children.Add (this);

		public void Rotate (Vector3 eulers)
		{
			eulerAngles = new Vector3 { x = Wrap (eulerAngles.x + eulers.x), y = Wrap (eulerAngles.y + eulers.y), z = Wrap (eulerAngles.z + eulers.z) };
		}

		// In [0, 360), as the engine reports angles.
		static float Wrap (float angle) => (angle % 360 + 360) % 360;
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 up = new Vector3 { y = 1 };

		public static Vector3 operator - (Vector3 v) => new Vector3 { x = -v.x, y = -v.y, z = -v.z };
	}

	public class Sprite : Object
	{
	}

	public static class Resources
	{
		// Resources/<path>.png beside the program, or null.
		public static T Load<T> (string path) where T : Object, new()
		{
			return File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png")) ? new T { name = Path.GetFileName (path) } : null;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only and limited to ints, unlike Unity's PlayerPrefs, which also stores
		/// floats and strings and saves to disk.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue) => ints.GetValueOrDefault (key, defaultValue);
		public static void SetInt (string key, int value) => ints [key] = value;
		public static void DeleteAll () => ints.Clear ();
	}

	public static class Application
	{
		/// <summary>
		/// Prints instead of opening a URL or quitting, unlike Unity.
		/// </summary>
		public static void OpenURL (string url) => Console.WriteLine ("Open URL " + url);
		public static void Quit () => Console.WriteLine ("The application quits");
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}
}
