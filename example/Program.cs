// Does the engine's part of starting the game: loads "Splash", then reads typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		// Must be set before the first Load, which builds a scene only through this callback;
		// unset, Load would only clear the objects and set SceneName.
		Engine.Build = Scenes.Build;
		Engine.Load("Splash");
		string line;
		// Quitting is tested before each read, so Application.Quit during a command ends the loop
		// before another line is read; end of input also ends it.
		while (!Engine.Quitting && (line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	/// <summary>
	/// Runs one command: click, enter, wait or look.
	/// </summary>
	public static void Run(string line)
	{
		// Runs of spaces give no empty words, so a blank line is ignored without output.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		if (words[0] == "click" && words.Length > 1)
		{
			Click(words[1], words.Length > 2 ? words[2] : null);
		}
		else if (words[0] == "enter" && words.Length == 3)
		{
			Enter(words[1], words[2]);
		}
		else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		{
			// Counts frames, not scaled time: "wait 1" runs 1 / 0.02 = 50 frames even while
			// Time.timeScale is 0; zero or negative seconds run none.
			for (int i = 0; i < Math.Round(seconds / Engine.FrameTime); i++)
			{
				Engine.Frame();
			}
		}
		else if (words[0] == "look")
		{
			Look();
		}
		else
		{
			Console.WriteLine("Unknown command: " + line);
		}
	}

	/// <summary>
	/// A button press, handled in a frame after its Starts.
	/// </summary>
	static void Click(string method, string arg)
	{
		// First match in object creation order, then component order, among enabled behaviours on
		// active objects with a public instance method of that name.
		MonoBehaviour behaviour = Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>())
			.FirstOrDefault(b => b.enabled && b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public) != null);
		if (behaviour == null)
		{
			Console.WriteLine("No active behaviour has " + method);
			return;
		}
		// Sent to the whole object, so every behaviour on it with that method gets it, as the
		// frame's input between Start and Update.
		Engine.Frame(() => behaviour.gameObject.SendMessage(method, arg));
	}

	/// <summary>
	/// A trigger contact: both objects active and their colliders enabled.
	/// </summary>
	static void Enter(string name, string otherName)
	{
		GameObject target = Engine.Objects.FirstOrDefault(o => o.name == name);
		GameObject other = Engine.Objects.FirstOrDefault(o => o.name == otherName);
		if (target == null || other == null)
		{
			Console.WriteLine("No object named " + (target == null ? name : otherName));
			return;
		}
		Collider collider = other.GetComponent<Collider>();
		Collider own = target.GetComponent<Collider>();
		// The target may lack a collider, but one it has must be enabled; the other always needs
		// an enabled collider.
		if (!target.activeInHierarchy || !other.activeInHierarchy || collider == null || !collider.enabled || (own != null && !own.enabled))
		{
			Console.WriteLine("No contact between " + name + " and " + otherName);
			return;
		}
		Engine.Frame(() => target.SendMessage("OnTriggerEnter", collider));
	}

	static void Look()
	{
		Console.WriteLine("Scene " + Engine.SceneName);
		foreach (GameObject root in Engine.Objects.Where(o => o.transform.parent == null).ToArray())
		{
			Show(root.transform, "  ");
		}
		Console.WriteLine("PlayerPrefs");
		foreach (var pref in Engine.Prefs)
		{
			Console.WriteLine("  " + pref.Key + " = " + pref.Value);
		}
	}

	static void Show(Transform transform, string indent)
	{
		if (!transform.gameObject.activeInHierarchy)
		{
			return;
		}
		Text text = transform.GetComponent<Text>();
		Button button = transform.GetComponent<Button>();
		// Prints lines such as "  Episode1 (not interactable)"; an inactive object returns above,
		// so its whole subtree is hidden.
		Console.WriteLine(indent + transform.name + (text == null ? "" : " \"" + text.text + "\"") + (button == null ? "" : button.interactable ? " (interactable)" : " (not interactable)"));
		for (int i = 0; i < transform.childCount; i++)
		{
			Show(transform.GetChild(i), indent + "  ");
		}
	}
}
