// Stands in for the Unity player loop: the host (the example or a test) loads scenes through its
// own builder and runs frames of 0.02 s. A load asked for during a frame takes effect at its end.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		internal const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string pending;
		internal static int frame;
		internal static double time;

		/// <summary>
		/// Makes a scene's objects when it loads.
		/// </summary>
		public static Action<string> Build;
		public static string SceneName;
		public static bool Quitting;

		public static IEnumerable<GameObject> Objects
		{
			get { return objects; }
		}

		public static IEnumerable<KeyValuePair<string, object>> Prefs
		{
			get { return PlayerPrefs.values.OrderBy(p => p.Key); }
		}

		/// <summary>
		/// Destroys the current scene's objects, then builds the named scene.
		/// </summary>
		public static void Load(string name)
		{
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
			}
			objects.Clear();
			pending = null;
			SceneName = name;
			Build?.Invoke(name);
		}

		/// <summary>
		/// Awake and Start where due, then the input, Update, coroutines and any asked-for load.
		/// </summary>
		public static void Frame(Action input = null)
		{
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => b.gameObject.activeInHierarchy))
			{
				b.Wake();
				if (b.enabled && !b.started)
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
			input?.Invoke();
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
				{
					Call(b, "Update", null);
				}
			}
			foreach (MonoBehaviour b in Behaviours())
			{
				b.Resume();
			}
			if (pending != null)
			{
				Load(pending);
			}
		}

		static MonoBehaviour[] Behaviours()
		{
			return objects.ToArray().SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
		}

		/// <summary>
		/// Like the engine, logs what a script throws and goes on.
		/// </summary>
		internal static void Call(MonoBehaviour behaviour, string method, object[] args)
		{
			MethodInfo info = behaviour.GetType().GetMethod(method, Methods);
			try
			{
				info?.Invoke(behaviour, args);
			}
			catch (Exception e)
			{
				Debug.Log(e.InnerException ?? e);
			}
		}
	}
}
