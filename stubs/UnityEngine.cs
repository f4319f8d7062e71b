// Stand-in for the Unity engine, written from the game's scripts: the members they call, plus the
// few the host needs to build a scene and read it back. Nothing is drawn, simulated or played:
// Engine.Step is the engine's frame, and the host builds each scene's objects itself.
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

		/// <summary>The first such component on an active object, else null.</summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c)) return c;
			return null;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool loaded = true;
		bool self = true;

		/// <summary>Joins the loaded scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return self; } }
		internal bool activeInHierarchy { get { return self && loaded && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) { self = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(go => go.activeInHierarchy && go.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(go => go.activeInHierarchy && go.tag == tag);
		}

		/// <summary>Calls the method, private ones too, on each script of this object.</summary>
		public void SendMessage(string method, object value)
		{
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<Routine> routines = new List<Routine>();

		/// <summary>Runs the coroutine at once up to its first yield.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine { body = routine };
			if (r.Next()) routines.Add(r);
		}
	}

	class Routine
	{
		public IEnumerator body;
		public double until;

		public bool Next()
		{
			if (!body.MoveNext()) return false;
			WaitForSeconds w = body.Current as WaitForSeconds;
			until = Engine.time + (w == null ? 0 : w.seconds);
			return true;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>The engine's frame, the stand-in's own member.</summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static double time;

		/// <summary>
		/// Each enabled script of each active object gets Start once before its first Update, then
		/// Update, then its coroutines go on; waits count game time, seconds × Time.timeScale.
		/// </summary>
		public static void Step(float seconds)
		{
			time += seconds * Time.timeScale;
			Call("Start", b => !b.started);
			Call("Update", b => b.started);
			foreach (MonoBehaviour b in Scripts())
			{
				if (!b.gameObject.activeInHierarchy) { b.routines.Clear(); continue; }
				foreach (Routine r in b.routines.ToArray())
					if (time >= r.until - 1e-4 && !r.Next()) b.routines.Remove(r);
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
		}

		static void Call(string method, Func<MonoBehaviour, bool> which)
		{
			foreach (MonoBehaviour b in Scripts())
			{
				if (!b.enabled || !b.gameObject.activeInHierarchy || !which(b)) continue;
				b.started = true;
				MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
				if (m != null) m.Invoke(b, null);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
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
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
	}

	public class Collider : Component { }
	public class Rigidbody : Component { public bool isKinematic; }
	public class SpriteRenderer : Behaviour { }
	public class Animator : Behaviour { }
	public class AudioClip : Object { }

	public class Animation : Behaviour
	{
		public string playing;
		public void Play(string clip) { playing = clip; }
	}

	/// <summary>No sound plays here: each sound is a line naming the clip.</summary>
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volume) { Console.WriteLine("sound: " + clip.name); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time { public static float timeScale = 1; }
	public static class AudioListener { public static float volume = 1; }

	/// <summary>Keeps its values while the process runs.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Application
	{
		static List<string> scenes = new List<string>();
		public static string loadedLevelName;

		/// <summary>The order in which the loaded scene's name was first loaded.</summary>
		public static int loadedLevel { get { return scenes.IndexOf(loadedLevelName); } }

		/// <summary>
		/// Unloads the objects of the scene loaded before (static fields outlive it) and records the
		/// scene; the host then builds its objects.
		/// </summary>
		public static void LoadLevel(string name)
		{
			foreach (GameObject go in Engine.objects) go.loaded = false;
			Engine.objects.Clear();
			if (!scenes.Contains(name)) scenes.Add(name);
			loadedLevelName = name;
		}

		public static void LoadLevel(int index) { LoadLevel(scenes[index]); }
		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
		public static void Quit() { Console.WriteLine("quit"); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text; }
}
