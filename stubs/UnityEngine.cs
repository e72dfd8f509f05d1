// Stand-in for the Unity engine, not the engine itself: only the members that src/ and the other
// stubs call, enough for the scripts to run without it. Engine plays the engine's own part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A null or destroyed object tests false.
		public static implicit operator bool(Object o) { return o is not null && !o.destroyed; }

		public static void Destroy(Object obj) { (obj as GameObject)?.Kill(); }
		public static void DestroyImmediate(Object obj) { Destroy(obj); }
		public static void DestroyObject(Object obj) { Destroy(obj); }
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

		// The live components of a type on active objects.
		public static Object[] FindObjectsOfType(Type type)
		{
			return GameObject.Live().SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
		}

		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }

		// An independent copy with its own components and children; what pointed inside the
		// original points inside the copy.
		public static Object Instantiate(Object original)
		{
			var copies = new Dictionary<Object, Object>();
			GameObject copy = ((GameObject)original).Copy(copies);
			copy.name += "(Clone)";
			foreach (Component c in copies.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && copies.TryGetValue(o, out Object mapped))
							f.SetValue(c, mapped);
			return copy;
		}

		internal Object Clone() { return (Object)MemberwiseClone(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public sealed class GameObject : Object
	{
		// The scene's objects; prefabs are assets and stay out of it.
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }

		// Finds only objects active in the hierarchy.
		public static GameObject FindGameObjectWithTag(string tag) { return Live().FirstOrDefault(g => g.tag == tag); }

		internal static List<GameObject> Live() { return scene.Where(g => g.activeInHierarchy).ToList(); }

		internal List<GameObject> Tree()
		{
			var all = new List<GameObject> { this };
			foreach (Transform child in transform.children) all.AddRange(child.gameObject.Tree());
			return all;
		}

		internal void Kill()
		{
			foreach (GameObject g in Tree())
			{
				scene.Remove(g);
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
			transform.parent = null;
		}

		internal GameObject Copy(Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copies[this] = copy;
			copies[transform] = copy.transform;
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				var k = (Component)c.Clone();
				k.gameObject = copy;
				copy.components.Add(k);
				copies[c] = k;
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copies).transform.parent = copy.transform;
			return copy;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation;

		// Hiding a parent hides its children.
		public Transform parent
		{
			get { return parentTransform; }
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public Vector3 inertiaTensor = new Vector3(1, 1, 1);
	}

	[Flags]
	public enum RigidbodyConstraints { FreezePositionX = 2, FreezePositionZ = 8 }

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
	}

	public class GUISkin : Object { }

	public static class GUI
	{
		public static GUISkin skin;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.frameLength * timeScale; } }
	}

	// Kept in memory.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) { return values.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Resources
	{
		internal static readonly SortedDictionary<string, Object> assets = new SortedDictionary<string, Object>();

		// The host puts an asset under a path; a prefab leaves the scene.
		public static void Add(string path, Object asset)
		{
			assets[path] = asset;
			(asset as GameObject)?.Tree().ForEach(g => GameObject.scene.Remove(g));
		}

		public static Object Load(string path, Type type)
		{
			return assets.TryGetValue(path, out Object o) && type.IsInstanceOfType(o) ? o : null;
		}

		public static Object[] LoadAll(string path, Type type)
		{
			return assets.Where(a => a.Key.StartsWith(path + "/") && type.IsInstanceOfType(a.Value)).Select(a => a.Value).ToArray();
		}

		public static void UnloadUnusedAssets() { }
	}

	public static class Application
	{
		public static string loadedLevelName;
		internal static string levelToLoad;
		public static void LoadLevel(string name) { levelToLoad = name; }
		public static void Quit() { Engine.quit = true; }
	}

	// The engine's own part, which the host and the tests drive: level loads and frames.
	public static class Engine
	{
		public const float frameLength = 0.02f;
		// Builds a level's objects, as its scene would hold them.
		public static Action<string> buildLevel;
		public static bool quit;
		static readonly HashSet<(MonoBehaviour, string)> called = new HashSet<(MonoBehaviour, string)>();
		static readonly string[] steps = { "Awake", "Start", "FixedUpdate", "Update", "LateUpdate", "OnGUI" };

		// Loads the level asked for, then calls Awake and Start once and the frame methods on every
		// enabled behaviour of an active object.
		public static void Frame()
		{
			if (Application.levelToLoad != null)
			{
				GameObject.scene.Where(g => g.transform.parent == null && !g.kept).ToList().ForEach(g => g.Kill());
				Application.loadedLevelName = Application.levelToLoad;
				Application.levelToLoad = null;
				buildLevel(Application.loadedLevelName);
			}
			foreach (string step in steps)
				foreach (MonoBehaviour b in GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
					if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy
						&& (step == "Awake" || step == "Start" ? called.Add((b, step)) : called.Contains((b, "Start"))))
						b.GetType().GetMethod(step, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
		}

		// A clean start: no objects, saved values, assets or level.
		public static void Reset()
		{
			GameObject.scene.Clear();
			PlayerPrefs.DeleteAll();
			Resources.assets.Clear();
			called.Clear();
			Application.levelToLoad = Application.loadedLevelName = null;
			Time.timeScale = 1;
			quit = false;
		}
	}
}
