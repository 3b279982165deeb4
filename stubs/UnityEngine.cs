// Stand-in for the game engine: only the members that the scripts of src/ and the example host call,
// doing plainly what the engine does. Engine, at the bottom, holds the stand-in's own calls for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Destroy here deactivates a GameObject and drops it from the scene at once, and it
		/// ignores any other object. Unity delays the destruction to the end of the frame and also
		/// removes components passed to it.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				go.SetActive(false);
				Engine.objects.Remove(go);
			}
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>
		/// This stub runs no OnEnable or OnDisable. Unity calls them on the object's enabled
		/// scripts when the object is activated or deactivated.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (!value)
				Engine.routines.RemoveAll(r => r.owner.gameObject == this);
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		/// <summary>Calls the method on every script of this object, enabled or not, as trigger messages are.</summary>
		public void SendMessage(string methodName, object value)
		{
			if (activeSelf)
				foreach (Component component in components.ToArray())
					Engine.Call(component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal int state; // 0 new, 1 after Awake, 2 after Start

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName, Engine.Any).Invoke(this, null));
		}

		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion localRotation;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		/// <summary>
		/// Euler keeps the angles as given, so eulerAngles can read negative, as -90.19. Unity
		/// gives eulerAngles back within 0 to 360.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class Material : Object { public Texture mainTexture; }
	public class Texture : Object { }
	public class Sprite : Object { }
	public class Collider : Component { }
	public class Rigidbody : Component { public RigidbodyConstraints constraints; }
	public enum RigidbodyConstraints { None = 0, FreezePosition = 14 }
	public enum KeyCode { Escape = 27 }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the process. Unity saves PlayerPrefs to disk.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) { return ints.TryGetValue(key, out int value) ? value : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.now; } }
		public static float timeScale = 1;
	}

	public static class AudioListener { public static bool pause; }

	public static class Application
	{
		public static void Quit() { Engine.Quitting = true; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.down == key; }
		public static bool GetKeyUp(KeyCode key) { return Engine.up == key; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>
	/// The stand-in's own calls, which the engine makes itself: the scene registry, the frame step,
	/// the key press and the quit mark.
	/// </summary>
	public static class Engine
	{
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static bool Quitting;

		internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static string loading;
		internal static double now;
		internal static KeyCode? pressed, down, up;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
		}

		public static void Press(KeyCode key) { pressed = key; }

		/// <summary>
		/// One frame of step seconds: a scene asked for last frame is loaded, then Awake and Start
		/// run for new scripts, Update for all, and the coroutines that are due resume.
		/// </summary>
		public static void Frame(float step)
		{
			if (loading != null)
			{
				objects.Clear();
				routines.Clear();
				string scene = loading;
				loading = null;
				Scenes[scene]();
			}
			up = down;
			down = pressed;
			pressed = null;
			now += step * Time.timeScale;
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour s in scripts)
				if (s.state == 0 && Live(s)) { s.state = 1; Call(s, "Awake", null); }
			foreach (MonoBehaviour s in scripts)
				if (s.state == 1 && Live(s)) { s.state = 2; Call(s, "Start", null); }
			foreach (MonoBehaviour s in scripts)
				if (s.state == 2 && Live(s)) Call(s, "Update", null);
			foreach (Routine r in routines.Where(r => r.due <= now + 1e-6).ToList())
				if (routines.Remove(r)) Resume(r);
		}

		static bool Live(MonoBehaviour s) { return s.enabled && s.gameObject.activeSelf; }

		internal static void Resume(Routine r)
		{
			if (!r.owner.gameObject.activeSelf)
				return;
			try
			{
				if (!r.body.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Log(e);
				return;
			}
			r.due = now + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
			if (r.owner.gameObject.activeSelf)
				routines.Add(r);
		}

		internal static void Call(Component c, string methodName, object value)
		{
			MethodInfo method = c.GetType().GetMethod(methodName, Any);
			try
			{
				method?.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Log(e.InnerException);
			}
		}

		static void Log(Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
	public class Image : Component { public Sprite sprite; }
	public class Button : Component { public Image image; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Engine.loading = sceneName; }
	}
}
