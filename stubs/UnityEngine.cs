// Stand-in for the Unity engine: one scene of objects whose scripts get the engine's messages by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Texture : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject> ();
		public List<Component> components = new List<Component> ();
		public string tag;
		public bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
			scene.Add (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			component.Send ("Awake");
			component.Send ("OnEnable");
			return component;
		}

		public void SetActive (bool value)
		{
			if (value == activeSelf)
				return;
			activeSelf = value;
			foreach (Component component in components)
				component.Send (value ? "OnEnable" : "OnDisable");
		}

		public static GameObject FindWithTag (string tag)
		{
			// An undefined tag gives null in this stub, unlike Unity, which throws.
			return scene.Find (o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Renderer renderer { get { return GetComponentInChildren<Renderer> (); } }

		public T GetComponentInChildren<T> () where T : Component
		{
			// Only the object's own components are searched here; Unity's GetComponentInChildren
			// also searches child objects, which this stub lacks.
			return gameObject.components.OfType<T> ().FirstOrDefault ();
		}

		internal void Send (string message)
		{
			MethodInfo method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, null);
		}
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 800 here, where Unity reports the real screen width.
		/// </summary>
		public static int width = 800;
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, string> strings = new Dictionary<string, string> ();

		public static void SetString (string key, string value)
		{
			strings[key] = value;
		}

		public static string GetString (string key)
		{
			string value;
			return strings.TryGetValue (key, out value) ? value : "";
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		private static string next;

		// As in the engine, the level loads at the end of the frame that asked for it.
		public static void LoadLevel (string name)
		{
			next = name;
		}

		public static void Frame ()
		{
			List<MonoBehaviour> scripts = GameObject.scene.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour script in scripts)
				if (script.gameObject.activeSelf && !script.started) {
					script.started = true;
					script.Send ("Start");
				}
			foreach (MonoBehaviour script in scripts)
				if (script.gameObject.activeSelf && script.started)
					script.Send ("Update");
			if (next == null)
				return;
			foreach (GameObject o in GameObject.scene)
				o.SetActive (false);
			foreach (MonoBehaviour script in scripts)
				script.Send ("OnDestroy");
			GameObject.scene.Clear ();
			loadedLevelName = next;
			next = null;
			Console.WriteLine ("Loaded level " + loadedLevelName);
		}
	}
}
