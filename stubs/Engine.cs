// Stand-in for the Unity engine's runtime: the frame loop that the host (the player) calls, with
// its input, a fixed time step and what it records (log lines, sounds, the last repaint's draws),
// and the static services the game's scripts call: Input, Screen, Time, Debug, PlayerPrefs and
// Application.LoadLevel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float TimeStep = 0.05f;
		internal static readonly List<GameObject> s_scene = new List<GameObject>();
		internal static readonly List<GameObject> s_doomed = new List<GameObject>();
		static readonly HashSet<Behaviour> s_started = new HashSet<Behaviour>();
		static readonly List<Routine> s_routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();
		static int s_frame;
		internal static string s_levelToLoad;

		/// <summary>Builds the scene of that name; called by Application.LoadLevel at the end of a frame.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>Debug.Log and print lines, sounds, bridge requests and scene loads, until the host clears it.</summary>
		public static readonly List<string> Log = new List<string>();
		public static readonly List<GUIDraw> Draws = new List<GUIDraw>();
		public static IReadOnlyList<GameObject> Scene => s_scene;

		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float wakeAt;
		}

		/// <summary>Empties the scene and the log, and starts the clock again.</summary>
		public static void Reset()
		{
			s_scene.Clear();
			s_doomed.Clear();
			s_started.Clear();
			s_routines.Clear();
			s_levelToLoad = null;
			s_frame = 0;
			Time.time = 0f;
			Log.Clear();
			Draws.Clear();
		}

		/// <summary>Takes a GameObject and its children out of the scene, to be instantiated.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			s_scene.Remove(go);
			foreach (Transform child in go.transform.m_children)
			{
				MakePrefab(child.gameObject);
			}
			return go;
		}

		public static void Move(Vector3 screenPosition)
		{
			Input.mousePosition = screenPosition;
			Frame();
		}

		public static void Press(Vector3 screenPosition)
		{
			Input.s_down = true;
			Move(screenPosition);
		}

		public static void Release(Vector3 screenPosition)
		{
			Input.s_up = true;
			Move(screenPosition);
		}

		public static void KeyDown(KeyCode key)
		{
			Input.s_key = key;
			Frame();
		}

		/// <summary>
		/// One frame: Start, Update, coroutines, OnGUI (an input pass when the mouse was pressed
		/// or released, then a repaint), then the end-of-frame destroys and scene load.
		/// </summary>
		public static void Frame()
		{
			s_frame++;
			Time.time = s_frame * TimeStep;
			List<MonoBehaviour> live = s_scene.SelectMany(go => go.m_components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in live)
			{
				if (!s_started.Contains(behaviour) && Runs(behaviour))
				{
					s_started.Add(behaviour);
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in live)
			{
				if (s_started.Contains(behaviour) && Runs(behaviour))
				{
					Call(behaviour, "Update");
				}
			}
			foreach (Routine routine in s_routines.ToArray())
			{
				if (routine.frame < s_frame && Time.time + 0.0001f >= routine.wakeAt)
				{
					Resume(routine);
				}
			}
			if (Input.s_down || Input.s_up)
			{
				GUIPass(live, Input.s_down ? EventType.MouseDown : EventType.MouseUp);
			}
			Draws.Clear();
			GUIPass(live, EventType.Repaint);
			EndOfFrame();
		}

		static bool Runs(Behaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		static void GUIPass(List<MonoBehaviour> live, EventType type)
		{
			Event.current.type = type;
			Event.current.mousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			foreach (MonoBehaviour behaviour in live)
			{
				if (s_started.Contains(behaviour) && Runs(behaviour))
				{
					GUI.color = Color.white;
					Call(behaviour, "OnGUI");
				}
			}
		}

		static void Call(MonoBehaviour behaviour, string method)
		{
			if (!s_methods.TryGetValue((behaviour.GetType(), method), out MethodInfo info))
			{
				for (Type type = behaviour.GetType(); info == null && type != typeof(MonoBehaviour); type = type.BaseType)
				{
					info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				s_methods[(behaviour.GetType(), method)] = info;
			}
			try
			{
				info?.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			s_routines.Add(routine);
			Resume(routine);
		}

		static void Resume(Routine routine)
		{
			bool more;
			try
			{
				more = routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				more = false;
			}
			if (!more)
			{
				s_routines.Remove(routine);
				return;
			}
			routine.frame = s_frame;
			routine.wakeAt = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.m_seconds : 0f);
		}

		static void EndOfFrame()
		{
			foreach (GameObject go in s_doomed.ToArray())
			{
				Kill(go);
			}
			s_doomed.Clear();
			Input.s_down = Input.s_up = false;
			Input.s_key = null;
			if (s_levelToLoad != null)
			{
				string level = s_levelToLoad;
				s_levelToLoad = null;
				foreach (GameObject go in s_scene.ToArray())
				{
					Kill(go);
				}
				Debug.Log("[scene] " + level);
				SceneBuilder(level);
			}
			s_routines.RemoveAll(routine => routine.owner.m_destroyed);
		}

		internal static void Kill(GameObject go)
		{
			if (go.m_destroyed)
			{
				return;
			}
			go.transform.parent = null;
			foreach (Transform child in go.transform.m_children.ToArray())
			{
				Kill(child.gameObject);
			}
			go.m_destroyed = true;
			foreach (Component component in go.m_components)
			{
				component.m_destroyed = true;
				if (component is Behaviour behaviour)
				{
					s_started.Remove(behaviour);
				}
			}
			s_scene.Remove(go);
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static bool s_down, s_up;
		internal static KeyCode? s_key;

		/// <summary>In screen pixels, from the bottom left.</summary>
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) => button == 0 && s_down;
		public static bool GetMouseButtonUp(int button) => button == 0 && s_up;
		public static bool GetKeyDown(KeyCode key) => s_key == key;
	}

	public static class Screen
	{
		public static int width { get; set; } = 320;
		public static int height { get; set; } = 480;
	}

	public static class Time
	{
		public static float time { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log.Add(message?.ToString());
		public static void LogWarning(object message) => Engine.Log.Add("[warning] " + message);
		public static void LogError(object message) => Engine.Log.Add("[error] " + message);
	}

	public static class Application
	{
		/// <summary>At the end of the frame every scene object goes and the host builds the scene.</summary>
		public static void LoadLevel(string name)
		{
			Engine.s_levelToLoad = name;
		}
	}

	/// <summary>Kept in memory, and in the file the host names so that progress outlasts a run.</summary>
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> s_values = new SortedDictionary<string, object>(StringComparer.Ordinal);
		static string s_file;

		public static int GetInt(string key) => s_values.TryGetValue(key, out object value) && value is int number ? number : 0;
		public static string GetString(string key) => s_values.TryGetValue(key, out object value) && value is string text ? text : string.Empty;
		public static void SetInt(string key, int value) => s_values[key] = value;
		public static void SetString(string key, string value) => s_values[key] = value;

		/// <summary>One line a key: key, "int" or "string", value, separated by tabs.</summary>
		public static IEnumerable<string> Lines => s_values.Select(pair => pair.Key + "\t" + (pair.Value is int ? "int" : "string") + "\t" + pair.Value);

		public static void Load(string file)
		{
			s_file = file;
			s_values.Clear();
			if (file == null || !File.Exists(file))
			{
				return;
			}
			foreach (string line in File.ReadAllLines(file))
			{
				string[] parts = line.Split('\t', 3);
				s_values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[2];
			}
		}

		public static void Save()
		{
			if (s_file != null)
			{
				File.WriteAllLines(s_file, Lines);
			}
		}
	}
}
