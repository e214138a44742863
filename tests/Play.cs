using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts a scene through the example's builders, as its commands would reach it.
/// </summary>
static class Play
{
	static StringWriter log;

	/// <summary>
	/// Clears the saved values, sets the given ones, loads the scene and runs its first frame.
	/// </summary>
	public static void Begin(string scene, params (string key, int value)[] prefs)
	{
		PlayerPrefs.DeleteAll();
		foreach ((string key, int value) in prefs)
		{
			PlayerPrefs.SetInt(key, value);
		}
		Time.timeScale = 1;
		Engine.Quitting = false;
		Engine.Build = Scenes.Build;
		Console.SetOut(log = new StringWriter());
		Engine.Load(scene);
		Engine.Frame();
	}

	public static string Logged
	{
		get { return log.ToString(); }
	}

	public static GameObject Named(string name)
	{
		return Engine.Objects.First(o => o.name == name);
	}

	public static T Get<T>(string name) where T : Component
	{
		return Named(name).GetComponent<T>();
	}
}
